namespace SmartSet.Forms.Configure
{
    public class CommonListWithResetForm : LayOutForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnl_RichBox;
        protected System.Windows.Forms.RichTextBox rtb_Value;
        private System.Windows.Forms.Panel pnl_Img;
        private System.Windows.Forms.PictureBox pb_Fail;
        private System.Windows.Forms.PictureBox pb_Pass;
        private System.Windows.Forms.Panel pnl_Button;
        protected System.Windows.Forms.Button btn_SetI;
        protected System.Windows.Forms.Button btn_ReadI;
        private System.Windows.Forms.Panel pnl_Title;
        private System.Windows.Forms.Label lab_Title;
        private System.Windows.Forms.Panel pnl;
        protected System.Windows.Forms.Button btn_Reset;

        public CommonListWithResetForm()
        {
            InitializeComponent();
        }

        public CommonListWithResetForm(Opal.CommonListClass CommListClass, BLL.DLMSOperator DlmsOper)
            : base(CommListClass, DlmsOper)
        {
            InitializeComponent();
        }

        protected override CommonSetPanel CreateCommonSetPanel(SmartSet.Forms.Read.DataItem DataItem)
        {
            return new CommonSetPanelWithReset(DataItem, dlmsOper);
        }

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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl = new System.Windows.Forms.Panel();
            this.pnl_RichBox = new System.Windows.Forms.Panel();
            this.rtb_Value = new System.Windows.Forms.RichTextBox();
            this.pnl_Img = new System.Windows.Forms.Panel();
            this.pb_Fail = new System.Windows.Forms.PictureBox();
            this.pb_Pass = new System.Windows.Forms.PictureBox();
            this.pnl_Button = new System.Windows.Forms.Panel();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_SetI = new System.Windows.Forms.Button();
            this.btn_ReadI = new System.Windows.Forms.Button();
            this.pnl_Title = new System.Windows.Forms.Panel();
            this.lab_Title = new System.Windows.Forms.Label();
            this.pnl_Body.SuspendLayout();
            this.pnl.SuspendLayout();
            this.pnl_RichBox.SuspendLayout();
            this.pnl_Img.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).BeginInit();
            this.pnl_Button.SuspendLayout();
            this.pnl_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Body
            // 
            this.pnl_Body.Controls.Add(this.pnl);
            this.pnl_Body.Size = new System.Drawing.Size(771, 262);
            // 
            // pnl
            // 
            this.pnl.Controls.Add(this.pnl_RichBox);
            this.pnl.Controls.Add(this.pnl_Img);
            this.pnl.Controls.Add(this.pnl_Button);
            this.pnl.Controls.Add(this.pnl_Title);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Size = new System.Drawing.Size(767, 63);
            this.pnl.TabIndex = 0;
            this.pnl.Visible = false;
            // 
            // pnl_RichBox
            // 
            this.pnl_RichBox.Controls.Add(this.rtb_Value);
            this.pnl_RichBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_RichBox.Location = new System.Drawing.Point(34, 29);
            this.pnl_RichBox.Name = "pnl_RichBox";
            this.pnl_RichBox.Size = new System.Drawing.Size(559, 34);
            this.pnl_RichBox.TabIndex = 3;
            // 
            // rtb_Value
            // 
            this.rtb_Value.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Value.Location = new System.Drawing.Point(0, 0);
            this.rtb_Value.Name = "rtb_Value";
            this.rtb_Value.Size = new System.Drawing.Size(559, 34);
            this.rtb_Value.TabIndex = 69;
            this.rtb_Value.Text = "";
            // 
            // pnl_Img
            // 
            this.pnl_Img.Controls.Add(this.pb_Fail);
            this.pnl_Img.Controls.Add(this.pb_Pass);
            this.pnl_Img.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnl_Img.Location = new System.Drawing.Point(0, 29);
            this.pnl_Img.Name = "pnl_Img";
            this.pnl_Img.Size = new System.Drawing.Size(34, 34);
            this.pnl_Img.TabIndex = 2;
            // 
            // pb_Fail
            // 
            this.pb_Fail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Fail.BackColor = System.Drawing.Color.Transparent;
            this.pb_Fail.Location = new System.Drawing.Point(-154, 5);
            this.pb_Fail.Name = "pb_Fail";
            this.pb_Fail.Size = new System.Drawing.Size(16, 17);
            this.pb_Fail.TabIndex = 1;
            this.pb_Fail.TabStop = false;
            this.pb_Fail.Visible = false;
            // 
            // pb_Pass
            // 
            this.pb_Pass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pb_Pass.BackColor = System.Drawing.Color.Transparent;
            this.pb_Pass.Location = new System.Drawing.Point(-154, 5);
            this.pb_Pass.Name = "pb_Pass";
            this.pb_Pass.Size = new System.Drawing.Size(16, 17);
            this.pb_Pass.TabIndex = 0;
            this.pb_Pass.TabStop = false;
            this.pb_Pass.Visible = false;
            // 
            // pnl_Button
            // 
            this.pnl_Button.Controls.Add(this.btn_Reset);
            this.pnl_Button.Controls.Add(this.btn_SetI);
            this.pnl_Button.Controls.Add(this.btn_ReadI);
            this.pnl_Button.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnl_Button.Location = new System.Drawing.Point(593, 29);
            this.pnl_Button.Name = "pnl_Button";
            this.pnl_Button.Size = new System.Drawing.Size(174, 34);
            this.pnl_Button.TabIndex = 1;
            // 
            // btn_Reset
            // 
            this.btn_Reset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Reset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Reset.Location = new System.Drawing.Point(117, 0);
            this.btn_Reset.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(53, 26);
            this.btn_Reset.TabIndex = 70;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            // 
            // btn_SetI
            // 
            this.btn_SetI.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetI.Location = new System.Drawing.Point(61, 0);
            this.btn_SetI.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetI.Name = "btn_SetI";
            this.btn_SetI.Size = new System.Drawing.Size(53, 26);
            this.btn_SetI.TabIndex = 69;
            this.btn_SetI.Text = "Set";
            this.btn_SetI.UseVisualStyleBackColor = true;
            // 
            // btn_ReadI
            // 
            this.btn_ReadI.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadI.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadI.Location = new System.Drawing.Point(5, 0);
            this.btn_ReadI.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadI.TabIndex = 68;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            // 
            // pnl_Title
            // 
            this.pnl_Title.Controls.Add(this.lab_Title);
            this.pnl_Title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Title.Location = new System.Drawing.Point(0, 0);
            this.pnl_Title.Name = "pnl_Title";
            this.pnl_Title.Size = new System.Drawing.Size(767, 29);
            this.pnl_Title.TabIndex = 0;
            // 
            // lab_Title
            // 
            this.lab_Title.AutoSize = true;
            this.lab_Title.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Title.Location = new System.Drawing.Point(32, 9);
            this.lab_Title.Margin = new System.Windows.Forms.Padding(0);
            this.lab_Title.Name = "lab_Title";
            this.lab_Title.Size = new System.Drawing.Size(0, 16);
            this.lab_Title.TabIndex = 65;
            // 
            // CommonListWithResetForm
            // 
            this.ClientSize = new System.Drawing.Size(771, 308);
            this.Name = "CommonListWithResetForm";
            this.pnl_Body.ResumeLayout(false);
            this.pnl.ResumeLayout(false);
            this.pnl_RichBox.ResumeLayout(false);
            this.pnl_Img.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Fail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Pass)).EndInit();
            this.pnl_Button.ResumeLayout(false);
            this.pnl_Title.ResumeLayout(false);
            this.pnl_Title.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
