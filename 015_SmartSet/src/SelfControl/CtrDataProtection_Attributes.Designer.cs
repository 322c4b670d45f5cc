using System.ComponentModel;
using System.Windows.Forms;

namespace SmartSet.SelfControl
{
    partial class CtrDataProtection_Attributes
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private IContainer components = null;

        private TableLayoutPanel tbPnl_Info;
        public TextBox txUnCipherData;
        private Label lbUnCipherData;
        private TextBox txEKey;
        private TextBox txSystemTitle;
        private TextBox txIC;
        private Label lbEKey;
        private TextBox txSC;
        private Label lbSystemTitle;
        private Label lbIC;
        private Label lbSC;
        private TableLayoutPanel tbPnl_OperateBtn;
        private Button btnEncrypt;
        private TextBox txCipherTag;
        private Label lbCipherTag;
        private RichTextBox txProtected_attributes;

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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tbPnl_Info = new System.Windows.Forms.TableLayoutPanel();
            this.txCipherTag = new System.Windows.Forms.TextBox();
            this.lbCipherTag = new System.Windows.Forms.Label();
            this.txUnCipherData = new System.Windows.Forms.TextBox();
            this.lbUnCipherData = new System.Windows.Forms.Label();
            this.txEKey = new System.Windows.Forms.TextBox();
            this.txSystemTitle = new System.Windows.Forms.TextBox();
            this.txIC = new System.Windows.Forms.TextBox();
            this.lbEKey = new System.Windows.Forms.Label();
            this.txSC = new System.Windows.Forms.TextBox();
            this.lbSystemTitle = new System.Windows.Forms.Label();
            this.lbIC = new System.Windows.Forms.Label();
            this.lbSC = new System.Windows.Forms.Label();
            this.tbPnl_OperateBtn = new System.Windows.Forms.TableLayoutPanel();
            this.btnEncrypt = new System.Windows.Forms.Button();
            this.txProtected_attributes = new System.Windows.Forms.RichTextBox();
            this.tbPnl_Info.SuspendLayout();
            this.tbPnl_OperateBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // tbPnl_Info
            // 
            this.tbPnl_Info.ColumnCount = 4;
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 26F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74F));
            this.tbPnl_Info.Controls.Add(this.txCipherTag, 1, 3);
            this.tbPnl_Info.Controls.Add(this.lbCipherTag, 0, 3);
            this.tbPnl_Info.Controls.Add(this.txUnCipherData, 1, 2);
            this.tbPnl_Info.Controls.Add(this.lbUnCipherData, 0, 2);
            this.tbPnl_Info.Controls.Add(this.txEKey, 3, 1);
            this.tbPnl_Info.Controls.Add(this.txSystemTitle, 3, 0);
            this.tbPnl_Info.Controls.Add(this.txIC, 1, 1);
            this.tbPnl_Info.Controls.Add(this.lbEKey, 2, 1);
            this.tbPnl_Info.Controls.Add(this.txSC, 1, 0);
            this.tbPnl_Info.Controls.Add(this.lbSystemTitle, 2, 0);
            this.tbPnl_Info.Controls.Add(this.lbIC, 0, 1);
            this.tbPnl_Info.Controls.Add(this.lbSC, 0, 0);
            this.tbPnl_Info.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbPnl_Info.Location = new System.Drawing.Point(0, 79);
            this.tbPnl_Info.Name = "tbPnl_Info";
            this.tbPnl_Info.RowCount = 4;
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tbPnl_Info.Size = new System.Drawing.Size(516, 97);
            this.tbPnl_Info.TabIndex = 103;
            //
            // txCipherTag
            //
            this.tbPnl_Info.SetColumnSpan(this.txCipherTag, 3);
            this.txCipherTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txCipherTag.Location = new System.Drawing.Point(93, 75);
            this.txCipherTag.Name = "txCipherTag";
            this.txCipherTag.ReadOnly = true;
            this.txCipherTag.Size = new System.Drawing.Size(420, 21);
            this.txCipherTag.TabIndex = 116;
            // 
            // lbCipherTag
            // 
            this.lbCipherTag.AutoSize = true;
            this.lbCipherTag.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCipherTag.Location = new System.Drawing.Point(3, 72);
            this.lbCipherTag.Name = "lbCipherTag";
            this.lbCipherTag.Size = new System.Drawing.Size(84, 25);
            this.lbCipherTag.TabIndex = 115;
            this.lbCipherTag.Text = "CipherTag";
            this.lbCipherTag.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txUnCipherData
            // 
            this.tbPnl_Info.SetColumnSpan(this.txUnCipherData, 3);
            this.txUnCipherData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txUnCipherData.Location = new System.Drawing.Point(93, 51);
            this.txUnCipherData.Name = "txUnCipherData";
            this.txUnCipherData.Size = new System.Drawing.Size(420, 21);
            this.txUnCipherData.TabIndex = 114;
            // 
            // lbUnCipherData
            // 
            this.lbUnCipherData.AutoSize = true;
            this.lbUnCipherData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbUnCipherData.Location = new System.Drawing.Point(3, 48);
            this.lbUnCipherData.Name = "lbUnCipherData";
            this.lbUnCipherData.Size = new System.Drawing.Size(84, 24);
            this.lbUnCipherData.TabIndex = 111;
            this.lbUnCipherData.Text = "UnCipherData";
            this.lbUnCipherData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txEKey
            //
            this.txEKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txEKey.Location = new System.Drawing.Point(262, 27);
            this.txEKey.Name = "txEKey";
            this.txEKey.Size = new System.Drawing.Size(251, 21);
            this.txEKey.TabIndex = 108;
            //
            // txSystemTitle
            //
            this.txSystemTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txSystemTitle.Location = new System.Drawing.Point(262, 3);
            this.txSystemTitle.Name = "txSystemTitle";
            this.txSystemTitle.Size = new System.Drawing.Size(251, 21);
            this.txSystemTitle.TabIndex = 106;
            // 
            // txIC
            // 
            this.txIC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txIC.Location = new System.Drawing.Point(93, 27);
            this.txIC.Name = "txIC";
            this.txIC.Size = new System.Drawing.Size(83, 21);
            this.txIC.TabIndex = 104;
            this.txIC.Text = "00000000";
            // 
            // lbEKey
            // 
            this.lbEKey.AutoSize = true;
            this.lbEKey.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbEKey.Location = new System.Drawing.Point(182, 24);
            this.lbEKey.Name = "lbEKey";
            this.lbEKey.Size = new System.Drawing.Size(74, 24);
            this.lbEKey.TabIndex = 103;
            this.lbEKey.Text = "EKey";
            this.lbEKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txSC
            // 
            this.txSC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txSC.Location = new System.Drawing.Point(93, 3);
            this.txSC.Name = "txSC";
            this.txSC.Size = new System.Drawing.Size(83, 21);
            this.txSC.TabIndex = 102;
            this.txSC.Text = "30";
            // 
            // lbSystemTitle
            // 
            this.lbSystemTitle.AutoSize = true;
            this.lbSystemTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSystemTitle.Location = new System.Drawing.Point(182, 0);
            this.lbSystemTitle.Name = "lbSystemTitle";
            this.lbSystemTitle.Size = new System.Drawing.Size(74, 24);
            this.lbSystemTitle.TabIndex = 101;
            this.lbSystemTitle.Text = "SystemTitle";
            this.lbSystemTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbIC
            // 
            this.lbIC.AutoSize = true;
            this.lbIC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIC.Location = new System.Drawing.Point(3, 24);
            this.lbIC.Name = "lbIC";
            this.lbIC.Size = new System.Drawing.Size(84, 24);
            this.lbIC.TabIndex = 96;
            this.lbIC.Text = "IC";
            this.lbIC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbSC
            // 
            this.lbSC.AutoSize = true;
            this.lbSC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbSC.Location = new System.Drawing.Point(3, 0);
            this.lbSC.Name = "lbSC";
            this.lbSC.Size = new System.Drawing.Size(84, 24);
            this.lbSC.TabIndex = 94;
            this.lbSC.Text = "SC";
            this.lbSC.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbPnl_OperateBtn
            // 
            this.tbPnl_OperateBtn.ColumnCount = 3;
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.Controls.Add(this.btnEncrypt, 2, 0);
            this.tbPnl_OperateBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbPnl_OperateBtn.Location = new System.Drawing.Point(0, 176);
            this.tbPnl_OperateBtn.Name = "tbPnl_OperateBtn";
            this.tbPnl_OperateBtn.RowCount = 1;
            this.tbPnl_OperateBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPnl_OperateBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tbPnl_OperateBtn.Size = new System.Drawing.Size(516, 26);
            this.tbPnl_OperateBtn.TabIndex = 104;
            // 
            // btnEncrypt
            //
            this.btnEncrypt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEncrypt.Location = new System.Drawing.Point(374, 0);
            this.btnEncrypt.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnEncrypt.Name = "btnEncrypt";
            this.btnEncrypt.Size = new System.Drawing.Size(112, 26);
            this.btnEncrypt.TabIndex = 88;
            this.btnEncrypt.Text = "Encrypt";
            this.btnEncrypt.UseVisualStyleBackColor = true;
            this.btnEncrypt.Click += new System.EventHandler(this.btnEncrypt_Click);
            //
            // txProtected_attributes
            //
            this.txProtected_attributes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txProtected_attributes.Location = new System.Drawing.Point(0, 0);
            this.txProtected_attributes.Name = "txProtected_attributes";
            this.txProtected_attributes.ReadOnly = true;
            this.txProtected_attributes.Size = new System.Drawing.Size(516, 79);
            this.txProtected_attributes.TabIndex = 105;
            this.txProtected_attributes.Text = "";
            //
            // CtrDataProtection_Attributes
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txProtected_attributes);
            this.Controls.Add(this.tbPnl_Info);
            this.Controls.Add(this.tbPnl_OperateBtn);
            this.Name = "CtrDataProtection_Attributes";
            this.Size = new System.Drawing.Size(516, 202);
            this.tbPnl_Info.ResumeLayout(false);
            this.tbPnl_Info.PerformLayout();
            this.tbPnl_OperateBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
