/*
 * Lets the user type an IV, ephemeral key, public key and authentication tag, then writes them to
 * the meter through the OpalPublicKeyStructClass passed to the constructor, calling its Set method
 * with the stored DLMSOperator. The form title comes from the object's data item name when the
 * form loads. Results go to the status bar, and Exit hands closing over to whatever handler is set
 * in onDelagateClose.
 */
using BLL;
using SmartSet.Common.Forms;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SmartSet.Forms.ClassTemplate
{
    public class OpalPublicKeyStructForm : SmartSet.Common.Forms.BasicForm
    {
        private DLMSOperator dlmsOper;
        private OpalPublicKeyStructClass class1;
        private System.ComponentModel.IContainer components;
        public Panel panel1;
        public Button btn_exit;
        public Button btn_Set;
        private GroupBox gbRlt;
        private TextBox txIV;
        private Label label1;
        private Label label2;
        private TextBox txEphemeralkey;
        private Label label3;
        private TextBox txAuthenticationTag;
        private Label label4;
        private TextBox txPublicKey;

        /// <summary>
        /// Leaves dlmsOper and class1 unset, and both Load and Set dereference class1, so real use
        /// needs the two-argument constructor.
        /// </summary>
        public OpalPublicKeyStructForm()
        {
            InitializeComponent();
        }
        public OpalPublicKeyStructForm(DLMSOperator DlmsOper, OpalPublicKeyStructClass _class)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;
            class1 = _class;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Does nothing when no close handler is attached.
            if (onDelagateClose != null)
                onDelagateClose();

        }

        private void DeerArrayClass1Form_Load(object sender, EventArgs e)
        {
            this.Text = class1.dataItem.Name;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Global.End sits in the finally block so it runs whether Set succeeds, fails or
            // throws.
            Global.Start((Button)sender, this);
            try
            {
                // The texts are copied as typed, with no trimming or checks, and all four are
                // assigned before Set is called.
                class1.IV = this.txIV.Text;
                class1.EphemeralKey = this.txEphemeralkey.Text;
                class1.PublicKey = this.txPublicKey.Text;
                class1.AuthenticationTag = this.txAuthenticationTag.Text;
                if (class1.Set(dlmsOper))
                    ShowStatusText("Set " + class1.dataItem.Name + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText("Set " + class1.dataItem.Name + " " + Const.S_Fail, en_state.en_error);
            }
            catch (Exception ex)
            {
                // Exceptions from the property setters or from Set are reported here instead of
                // propagating.
                ShowStatusText("Set " + class1.dataItem.Name + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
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

        #region Windows 窗体设计器生成的代码
        /// <summary>  
        /// 设计器支持所需的方法 - 不要  
        /// 使用代码编辑器修改此方法的内容。  
        /// </summary>  
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.txIV = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txEphemeralkey = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txAuthenticationTag = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txPublicKey = new System.Windows.Forms.TextBox();
            this.gbRlt = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.gbRlt.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(647, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(525, 3);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(405, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 0;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // txIV
            // 
            this.txIV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txIV.Location = new System.Drawing.Point(33, 54);
            this.txIV.Name = "txIV";
            this.txIV.Size = new System.Drawing.Size(566, 22);
            this.txIV.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "IV";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 16);
            this.label2.TabIndex = 3;
            this.label2.Text = "Ephemeral key";
            // 
            // txEphemeralkey
            // 
            this.txEphemeralkey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txEphemeralkey.Location = new System.Drawing.Point(33, 111);
            this.txEphemeralkey.Name = "txEphemeralkey";
            this.txEphemeralkey.Size = new System.Drawing.Size(566, 22);
            this.txEphemeralkey.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 210);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 16);
            this.label3.TabIndex = 7;
            this.label3.Text = "Authentication Tag";
            // 
            // txAuthenticationTag
            // 
            this.txAuthenticationTag.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txAuthenticationTag.Location = new System.Drawing.Point(33, 229);
            this.txAuthenticationTag.Name = "txAuthenticationTag";
            this.txAuthenticationTag.Size = new System.Drawing.Size(566, 22);
            this.txAuthenticationTag.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(33, 153);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "Public Key";
            // 
            // txPublicKey
            // 
            this.txPublicKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txPublicKey.Location = new System.Drawing.Point(33, 172);
            this.txPublicKey.Name = "txPublicKey";
            this.txPublicKey.Size = new System.Drawing.Size(566, 22);
            this.txPublicKey.TabIndex = 4;
            // 
            // gbRlt
            // 
            this.gbRlt.Controls.Add(this.label3);
            this.gbRlt.Controls.Add(this.txAuthenticationTag);
            this.gbRlt.Controls.Add(this.label4);
            this.gbRlt.Controls.Add(this.txPublicKey);
            this.gbRlt.Controls.Add(this.label2);
            this.gbRlt.Controls.Add(this.txEphemeralkey);
            this.gbRlt.Controls.Add(this.label1);
            this.gbRlt.Controls.Add(this.txIV);
            this.gbRlt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRlt.Location = new System.Drawing.Point(0, 0);
            this.gbRlt.Name = "gbRlt";
            this.gbRlt.Size = new System.Drawing.Size(647, 485);
            this.gbRlt.TabIndex = 16;
            this.gbRlt.TabStop = false;
            // 
            // DeerArrayDatetimeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(647, 531);
            this.Controls.Add(this.gbRlt);
            this.Controls.Add(this.panel1);
            this.Name = "OpalPublicKeyStructForm";
            this.Text = "DeerArrayDatetimeForm";
            this.Load += new System.EventHandler(this.DeerArrayClass1Form_Load);
            this.panel1.ResumeLayout(false);
            this.gbRlt.ResumeLayout(false);
            this.gbRlt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
