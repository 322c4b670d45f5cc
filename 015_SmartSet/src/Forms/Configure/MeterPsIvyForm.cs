/*
 * Specializes the meter password form with a three-button client-type choice. On load it checks
 * the button that matches the logged-in user's client address, with the second button as the
 * fallback. Its override turns the checked button into a two-character key code that the base form
 * reads. No buttons are hidden, and no handler reacts to selection changes here, so the base
 * form's own key tree is left as it is.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Utils;
using BLL;
using DAL;
using AuthorizeDBAccess;

namespace SmartSet.Forms.Configure
{
    public partial class MeterPsIvyForm : MeterPsForm
    {
        public MeterPsIvyForm()
        {
            InitializeComponent();
        }

        public MeterPsIvyForm(DLMSOperator _dlmsoper, MeterClass _meter)
            : base(_dlmsoper, _meter)
        {
            InitializeComponent();
        }

        /// <summary>
        /// MeterPsIvyForm_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MeterPsIvyForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // An unrecognised client address falls to the default case and checks the second
                // button, which is the administrator entry.
                switch (Convert.ToByte(Global.userman.clientMacAddr))
                {
                    case (byte)ClientMacAddrEnum.INDEPENDENT_CLIENT:
                        this.rb1.Checked = true;
                        break;

                    case (byte)ClientMacAddrEnum.ADMINISTRATOR_CLIENT:
                        this.rb2.Checked = true;
                        break;

                    case (byte)ClientMacAddrEnum.PROGRAMMER_CLIENT:
                        this.rb3.Checked = true;
                        break;

                    default:
                        this.rb2.Checked = true;
                        break;
                }
            }
        }


        /// <summary>
        /// Maps the first, second and third buttons to "01", "02" and "03". Returns an empty string
        /// if none is checked.
        /// </summary>
        protected override string GetChangeGlobalKey_IVY()
        {
            string strGK = "";

            if (this.rb1.Checked)
            {
                strGK = "01";
            }
            else if (this.rb2.Checked)
            {
                strGK = "02";
            }
            else if (this.rb3.Checked)
            {
                strGK = "03";
            }
            return strGK;
        }


        #region "Dispose"

        /// <summary>
        /// Dispose, Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region "Windows"

        #region "Varialbes"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the three client-type buttons so that checking one unchecks the others.
        /// </summary>
        private System.Windows.Forms.GroupBox gbClientType;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb2;

        #endregion

        #region "Method"

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbClientType = new System.Windows.Forms.GroupBox();
            this.rb3 = new System.Windows.Forms.RadioButton();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.tab_changekey.SuspendLayout();
            this.pnl_changekey.SuspendLayout();
            this.pnl_OldKey.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gbClientType.SuspendLayout();
            this.SuspendLayout();
            // 
            // tv_key
            // 
            this.tv_key.LineColor = System.Drawing.Color.Black;
            this.tv_key.Size = new System.Drawing.Size(167, 307);
            // 
            // tab_changekey
            // 
            this.tab_changekey.Controls.Add(this.gbClientType);
            this.tab_changekey.Size = new System.Drawing.Size(356, 279);
            this.tab_changekey.Controls.SetChildIndex(this.pnl_changekey, 0);
            this.tab_changekey.Controls.SetChildIndex(this.gbClientType, 0);
            // 
            // tb_ps
            // 
            this.tb_ps.Location = new System.Drawing.Point(123, 23);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(309, 4);
            // 
            // pnl_changekey
            // 
            this.pnl_changekey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_changekey.Location = new System.Drawing.Point(12, 24);
            this.pnl_changekey.Size = new System.Drawing.Size(417, 141);
            // 
            // lab_confirmps
            // 
            this.lab_confirmps.Location = new System.Drawing.Point(14, 69);
            // 
            // lab_password
            // 
            this.lab_password.Location = new System.Drawing.Point(14, 26);
            // 
            // tb_confirmps
            // 
            this.tb_confirmps.Location = new System.Drawing.Point(123, 66);
            // 
            // pnl_OldKey
            // 
            this.pnl_OldKey.Size = new System.Drawing.Size(417, 42);
            // 
            // panel3
            // 
            this.panel3.Size = new System.Drawing.Size(417, 99);
            // 
            // gbClientType
            // 
            this.gbClientType.Controls.Add(this.rb3);
            this.gbClientType.Controls.Add(this.rb2);
            this.gbClientType.Controls.Add(this.rb1);
            this.gbClientType.Location = new System.Drawing.Point(12, 171);
            this.gbClientType.Name = "gbClientType";
            this.gbClientType.Size = new System.Drawing.Size(329, 97);
            this.gbClientType.TabIndex = 22;
            this.gbClientType.TabStop = false;
            this.gbClientType.Text = "Client Type";
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(14, 72);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(164, 19);
            this.rb3.TabIndex = 2;
            this.rb3.TabStop = true;
            this.rb3.Text = "3: ClientMacAddress=0x3";
            this.rb3.UseVisualStyleBackColor = true;
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(14, 46);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(164, 19);
            this.rb2.TabIndex = 1;
            this.rb2.TabStop = true;
            this.rb2.Text = "2: ClientMacAddress=0x1";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(14, 21);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(164, 19);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Text = "1: ClientMacAddress=0x2";
            this.rb1.UseVisualStyleBackColor = true;
            // 
            // MeterPsIvyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 350);
            this.Name = "MeterPsIvyForm";
            this.Text = "MeterPsIvyForm";
            this.Load += new System.EventHandler(this.MeterPsIvyForm_Load);
            this.tab_changekey.ResumeLayout(false);
            this.pnl_changekey.ResumeLayout(false);
            this.pnl_OldKey.ResumeLayout(false);
            this.pnl_OldKey.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gbClientType.ResumeLayout(false);
            this.gbClientType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
