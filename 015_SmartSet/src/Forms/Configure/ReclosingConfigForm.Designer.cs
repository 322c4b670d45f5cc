namespace SmartSet.Forms.Configure
{
    partial class ReclosingConfigForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_EndTimeOut = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txt_EmergencyfinalState = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txt_MiddleTimeoutEmg = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_NumberOfReclosintNumber = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txt_NormalfinalState = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txt_MiddleTimeoutNorm = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_NumberOfReclosing = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_ReclosingConfig = new System.Windows.Forms.TextBox();
            this.btn_Read = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_EndTimeOut);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txt_EmergencyfinalState);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txt_MiddleTimeoutEmg);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txt_NumberOfReclosintNumber);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txt_NormalfinalState);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txt_MiddleTimeoutNorm);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_NumberOfReclosing);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(64, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(463, 312);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Reclosing Configuration";
            // 
            // txt_EndTimeOut
            // 
            this.txt_EndTimeOut.Location = new System.Drawing.Point(264, 270);
            this.txt_EndTimeOut.Name = "txt_EndTimeOut";
            this.txt_EndTimeOut.Size = new System.Drawing.Size(144, 22);
            this.txt_EndTimeOut.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(43, 273);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(139, 16);
            this.label7.TabIndex = 15;
            this.label7.Text = "End Timeout (minutes)";
            // 
            // txt_EmergencyfinalState
            // 
            this.txt_EmergencyfinalState.Location = new System.Drawing.Point(264, 234);
            this.txt_EmergencyfinalState.Name = "txt_EmergencyfinalState";
            this.txt_EmergencyfinalState.Size = new System.Drawing.Size(144, 22);
            this.txt_EmergencyfinalState.TabIndex = 14;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(43, 234);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(132, 16);
            this.label6.TabIndex = 13;
            this.label6.Text = "Emergencyfinal State";
            // 
            // txt_MiddleTimeoutEmg
            // 
            this.txt_MiddleTimeoutEmg.Location = new System.Drawing.Point(264, 196);
            this.txt_MiddleTimeoutEmg.Name = "txt_MiddleTimeoutEmg";
            this.txt_MiddleTimeoutEmg.Size = new System.Drawing.Size(144, 22);
            this.txt_MiddleTimeoutEmg.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(43, 196);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(189, 16);
            this.label5.TabIndex = 11;
            this.label5.Text = "Middle Timeout /Emg.(minutes)";
            // 
            // txt_NumberOfReclosintNumber
            // 
            this.txt_NumberOfReclosintNumber.Location = new System.Drawing.Point(264, 156);
            this.txt_NumberOfReclosintNumber.Name = "txt_NumberOfReclosintNumber";
            this.txt_NumberOfReclosintNumber.Size = new System.Drawing.Size(144, 22);
            this.txt_NumberOfReclosintNumber.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(43, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(216, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Numberof Reclosing Number (Emg.)";
            // 
            // txt_NormalfinalState
            // 
            this.txt_NormalfinalState.Location = new System.Drawing.Point(264, 116);
            this.txt_NormalfinalState.Name = "txt_NormalfinalState";
            this.txt_NormalfinalState.Size = new System.Drawing.Size(144, 22);
            this.txt_NormalfinalState.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(43, 119);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(107, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Normalfinal State";
            // 
            // txt_MiddleTimeoutNorm
            // 
            this.txt_MiddleTimeoutNorm.Location = new System.Drawing.Point(264, 77);
            this.txt_MiddleTimeoutNorm.Name = "txt_MiddleTimeoutNorm";
            this.txt_MiddleTimeoutNorm.Size = new System.Drawing.Size(144, 22);
            this.txt_MiddleTimeoutNorm.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(193, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Middle Timeout/Norm. (minutes)";
            // 
            // txt_NumberOfReclosing
            // 
            this.txt_NumberOfReclosing.Location = new System.Drawing.Point(264, 44);
            this.txt_NumberOfReclosing.Name = "txt_NumberOfReclosing";
            this.txt_NumberOfReclosing.Size = new System.Drawing.Size(144, 22);
            this.txt_NumberOfReclosing.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(43, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(181, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "Number of Reclosing (Normal)";
            // 
            // tb_ReclosingConfig
            // 
            this.tb_ReclosingConfig.Location = new System.Drawing.Point(64, 24);
            this.tb_ReclosingConfig.Name = "tb_ReclosingConfig";
            this.tb_ReclosingConfig.Size = new System.Drawing.Size(299, 22);
            this.tb_ReclosingConfig.TabIndex = 2;
            this.tb_ReclosingConfig.Visible = false;
            // 
            // btn_Read
            // 
            this.btn_Read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Read.Location = new System.Drawing.Point(388, 19);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.Size = new System.Drawing.Size(84, 33);
            this.btn_Read.TabIndex = 0;
            this.btn_Read.Text = "Read";
            this.btn_Read.UseVisualStyleBackColor = true;
            this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_Read);
            this.panel1.Controls.Add(this.tb_ReclosingConfig);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 421);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(626, 72);
            this.panel1.TabIndex = 4;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Location = new System.Drawing.Point(515, 19);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(84, 33);
            this.btn_Set.TabIndex = 3;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // ReclosingConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(626, 493);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Arial", 9.75F);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ReclosingConfigForm";
            this.Text = "Smartset";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_ReclosingConfig;
        private System.Windows.Forms.Button btn_Read;
        private System.Windows.Forms.TextBox txt_EndTimeOut;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txt_EmergencyfinalState;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txt_MiddleTimeoutEmg;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_NumberOfReclosintNumber;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txt_NormalfinalState;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txt_MiddleTimeoutNorm;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txt_NumberOfReclosing;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
    }
}
