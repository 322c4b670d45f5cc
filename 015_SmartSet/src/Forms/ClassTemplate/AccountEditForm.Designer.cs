namespace SmartSet.Forms.ClassTemplate
{
    partial class AccountEditForm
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountEditForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtObisChargeReference = new OBISCodeControlLib.OBISControl();
            this.txtOBISCreditReference = new OBISCodeControlLib.OBISControl();
            this.ckb_CreditCollection2 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditCollection1 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditCollection0 = new System.Windows.Forms.CheckBox();
            this.lb_Charge = new System.Windows.Forms.Label();
            this.lb_Credit = new System.Windows.Forms.Label();
            this.btn_Sure = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtObisChargeReference);
            this.panel2.Controls.Add(this.txtOBISCreditReference);
            this.panel2.Controls.Add(this.ckb_CreditCollection2);
            this.panel2.Controls.Add(this.ckb_CreditCollection1);
            this.panel2.Controls.Add(this.ckb_CreditCollection0);
            this.panel2.Controls.Add(this.lb_Charge);
            this.panel2.Controls.Add(this.lb_Credit);
            this.panel2.Location = new System.Drawing.Point(20, 15);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(347, 218);
            this.panel2.TabIndex = 2;
            // 
            // txtObisChargeReference
            // 
            this.txtObisChargeReference.AllowInternalTab = true;
            this.txtObisChargeReference.AutoHeight = true;
            this.txtObisChargeReference.BackColor = System.Drawing.SystemColors.Window;
            this.txtObisChargeReference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtObisChargeReference.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtObisChargeReference.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtObisChargeReference.IsHex = false;
            this.txtObisChargeReference.Location = new System.Drawing.Point(131, 48);
            this.txtObisChargeReference.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtObisChargeReference.MinimumSize = new System.Drawing.Size(152, 22);
            this.txtObisChargeReference.Name = "txtObisChargeReference";
            this.txtObisChargeReference.ReadOnly = false;
            this.txtObisChargeReference.Size = new System.Drawing.Size(195, 22);
            this.txtObisChargeReference.TabIndex = 11;
            this.txtObisChargeReference.Text = ".....";
            this.txtObisChargeReference.Value = ".....";
            // 
            // txtOBISCreditReference
            // 
            this.txtOBISCreditReference.AllowInternalTab = true;
            this.txtOBISCreditReference.AutoHeight = true;
            this.txtOBISCreditReference.BackColor = System.Drawing.SystemColors.Window;
            this.txtOBISCreditReference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOBISCreditReference.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOBISCreditReference.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOBISCreditReference.IsHex = false;
            this.txtOBISCreditReference.Location = new System.Drawing.Point(131, 8);
            this.txtOBISCreditReference.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOBISCreditReference.MinimumSize = new System.Drawing.Size(152, 22);
            this.txtOBISCreditReference.Name = "txtOBISCreditReference";
            this.txtOBISCreditReference.ReadOnly = false;
            this.txtOBISCreditReference.Size = new System.Drawing.Size(195, 22);
            this.txtOBISCreditReference.TabIndex = 10;
            this.txtOBISCreditReference.Text = ".....";
            this.txtOBISCreditReference.Value = ".....";
            // 
            // ckb_CreditCollection2
            // 
            this.ckb_CreditCollection2.AutoSize = true;
            this.ckb_CreditCollection2.Location = new System.Drawing.Point(13, 180);
            this.ckb_CreditCollection2.Margin = new System.Windows.Forms.Padding(4);
            this.ckb_CreditCollection2.Name = "ckb_CreditCollection2";
            this.ckb_CreditCollection2.Size = new System.Drawing.Size(197, 19);
            this.ckb_CreditCollection2.TabIndex = 5;
            this.ckb_CreditCollection2.Text = "Collect in friendly credit periods";
            this.ckb_CreditCollection2.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditCollection1
            // 
            this.ckb_CreditCollection1.AutoSize = true;
            this.ckb_CreditCollection1.Location = new System.Drawing.Point(13, 139);
            this.ckb_CreditCollection1.Margin = new System.Windows.Forms.Padding(4);
            this.ckb_CreditCollection1.Name = "ckb_CreditCollection1";
            this.ckb_CreditCollection1.Size = new System.Drawing.Size(192, 19);
            this.ckb_CreditCollection1.TabIndex = 4;
            this.ckb_CreditCollection1.Text = "Collect in load limiting periods";
            this.ckb_CreditCollection1.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditCollection0
            // 
            this.ckb_CreditCollection0.AutoSize = true;
            this.ckb_CreditCollection0.Location = new System.Drawing.Point(13, 97);
            this.ckb_CreditCollection0.Margin = new System.Windows.Forms.Padding(4);
            this.ckb_CreditCollection0.Name = "ckb_CreditCollection0";
            this.ckb_CreditCollection0.Size = new System.Drawing.Size(180, 19);
            this.ckb_CreditCollection0.TabIndex = 6;
            this.ckb_CreditCollection0.Text = "Collect supply disconnected";
            this.ckb_CreditCollection0.UseVisualStyleBackColor = true;
            // 
            // lb_Charge
            // 
            this.lb_Charge.AutoSize = true;
            this.lb_Charge.Location = new System.Drawing.Point(10, 55);
            this.lb_Charge.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_Charge.Name = "lb_Charge";
            this.lb_Charge.Size = new System.Drawing.Size(103, 15);
            this.lb_Charge.TabIndex = 1;
            this.lb_Charge.Text = "Charge reference";
            // 
            // lb_Credit
            // 
            this.lb_Credit.AutoSize = true;
            this.lb_Credit.Location = new System.Drawing.Point(10, 15);
            this.lb_Credit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lb_Credit.Name = "lb_Credit";
            this.lb_Credit.Size = new System.Drawing.Size(95, 15);
            this.lb_Credit.TabIndex = 0;
            this.lb_Credit.Text = "Credit reference";
            // 
            // btn_Sure
            // 
            this.btn_Sure.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Sure.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Sure.Location = new System.Drawing.Point(177, 262);
            this.btn_Sure.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btn_Sure.Name = "btn_Sure";
            this.btn_Sure.Size = new System.Drawing.Size(75, 33);
            this.btn_Sure.TabIndex = 6;
            this.btn_Sure.Text = "OK";
            this.btn_Sure.UseVisualStyleBackColor = true;
            this.btn_Sure.Click += new System.EventHandler(this.btn_Sure_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Exit.Location = new System.Drawing.Point(276, 262);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(4, 7, 4, 7);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(79, 33);
            this.btn_Exit.TabIndex = 7;
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Location = new System.Drawing.Point(1, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(378, 240);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Edit";
            // 
            // AccountEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 301);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btn_Exit);
            this.Controls.Add(this.btn_Sure);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountEditForm";
            this.Text = "Smartset";
            this.Load += new System.EventHandler(this.AccountEditForm_Load);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.CheckBox ckb_CreditCollection2;
        private System.Windows.Forms.CheckBox ckb_CreditCollection1;
        private System.Windows.Forms.CheckBox ckb_CreditCollection0;
        private System.Windows.Forms.Button btn_Sure;
        private System.Windows.Forms.Label lb_Charge;
        private System.Windows.Forms.Label lb_Credit;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.GroupBox groupBox1;
        protected OBISCodeControlLib.OBISControl txtOBISCreditReference;
        protected OBISCodeControlLib.OBISControl txtObisChargeReference;
    }
}
