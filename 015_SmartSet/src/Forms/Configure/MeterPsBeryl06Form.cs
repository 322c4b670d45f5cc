/*
 * Specializes the meter password form with a three-button client-type choice. On load it shows and
 * checks the buttons the logged-in user's client address allows, and each change of selection
 * rebuilds the key tree: an LLS node for the first button, an HLS unicast node for the other two.
 * The base form asks the overrides for the key code and client address taken from the checked
 * button, and for whether saving is disabled. A checkbox mirrors the global save-to-database flag
 * and writes it to the configuration file.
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
    public partial class MeterPsBeryl06Form : MeterPsForm
    {
        public MeterPsBeryl06Form()
        {
            InitializeComponent();
        }

        public MeterPsBeryl06Form(DLMSOperator _dlmsoper, MeterClass _meter)
            : base(_dlmsoper, _meter)
        {
            InitializeComponent();
        }

        /// <summary>
        /// MeterPsBeryl06Form_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MeterPsBeryl06Form_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Picks the buttons from the user's client address. Known addresses hide the
                // buttons that don't apply. The default case leaves the designer visibility as it
                // is and checks the first button.
                switch (Convert.ToByte(Global.userman.clientMacAddr))
                {
                    case (byte)ClientMacAddrEnum.INDEPENDENT_CLIENT:
                        this.rb1.Visible = true;
                        this.rb2.Visible = false;
                        this.rb3.Visible = false;
                        this.rb1.Checked = true;
                        break;

                    case (byte)ClientMacAddrEnum.ADMINISTRATOR_CLIENT:
                        this.rb1.Visible = true;
                        this.rb2.Visible = true;
                        this.rb3.Visible = true;
                        this.rb2.Checked = true;
                        break;

                    case (byte)ClientMacAddrEnum.PROGRAMMER_CLIENT:
                        this.rb1.Visible = false;
                        this.rb2.Visible = false;
                        this.rb3.Visible = true;
                        this.rb3.Checked = true;
                        break;

                    default:
                        this.rb1.Checked = true;
                        break;
                }
                // Called directly so the tree is filled even if none of the Checked assignments
                // above raised CheckedChanged.
                rb1_CheckedChanged(sender, e);

                // If this changes the box's state, its CheckedChanged handler runs and writes the
                // same value back to the configuration file.
                this.cb_SavetoDb.Checked = Global.IsNeedSaveToDBWhenSetKeyToMeter;
    
            }
        }

        /// <summary>
        /// Clears the tree, then adds an LLS node, an HLS node or both. Each node's Tag holds its
        /// Enum_AuthType value as an int. The last node added becomes the selected node. With both
        /// flags false the tree is left empty.
        /// </summary>
        protected void RefreshFillTreeView(bool bShowLLSKey, bool bShowHLSKey)
        {
            tv_key.Nodes.Clear();
            TreeNode tn = new TreeNode("LLS Key");
            if (bShowLLSKey)
            {
                tn = new TreeNode("LLS Key");
                tn.Tag = (int)Enum_AuthType.LLS;
                this.tv_key.Nodes.Add(tn);
                this.tv_key.SelectedNode = tn;
            }

            if (bShowHLSKey)
            {
                //HLS Key Group
                tn = new TreeNode("HLS Key Unicast");
                tn.Tag = (int)Enum_AuthType.HLS;
                this.tv_key.Nodes.Add(tn);
                this.tv_key.SelectedNode = tn;
            }
        }

        /// <summary>
        /// Disables the save button only when the Beryl06 flag is set and the user's client address
        /// is not the administrator one. In every other case the button's state is left unchanged.
        /// </summary>
        protected override void EnableCompontent_Beryl06()
        {
            //登录者不是管理员时，设置密码不可用
            if (Global.IsBeryl06Version && Convert.ToByte(Global.userman.clientMacAddr) != (byte)ClientMacAddrEnum.ADMINISTRATOR_CLIENT)
            {
                this.btn_save.Enabled = false;
            }
        }

        /// <summary>
        /// 获取当前登录用户对应的全局密钥
        /// </summary>
        /// <returns></returns>
        protected override string GetChangeGlobalKey_IVY()
        {
            // Stays empty when no button is checked.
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

        /// <summary>
        /// GetClientMacAddress
        /// </summary>
        /// <returns></returns>
        protected override string GetClientMacAddress()
        {
            // Returns the enum's byte value as a decimal string, for example the administrator
            // value for the second button. When no button is checked it falls back to the
            // administrator address.
            if (this.rb1.Checked)
            {
                return ((byte)ClientMacAddrEnum.INDEPENDENT_CLIENT).ToString();
            }
            else if (this.rb2.Checked)
            {
                return ((byte)ClientMacAddrEnum.ADMINISTRATOR_CLIENT).ToString();
            }
            else if (this.rb3.Checked)
            {
                return ((byte)ClientMacAddrEnum.PROGRAMMER_CLIENT).ToString();
            }
            else
            {
                return ((byte)ClientMacAddrEnum.ADMINISTRATOR_CLIENT).ToString();
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler for all three buttons. A change of selection can raise it
        /// once for the button turning off and once for the one turning on. Each call reads the
        /// current state, so the last call decides the tree.
        /// </summary>
        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb1.Checked)
            {
                //Reader
                RefreshFillTreeView(true, false);
            }
            else if (this.rb2.Checked)
            {
                //administrator
                RefreshFillTreeView(false, true);
            }
            else if (this.rb3.Checked)
            {
                //Programmer
                RefreshFillTreeView(false, true);
            }
        }
        /// <summary>
        /// Keeps the global flag and the "IsNeedSaveToDBWhenSetKeyToMeter" key in section "Other"
        /// of the configuration file equal to the checkbox.
        /// </summary>
        private void cb_SavetoDb_CheckedChanged(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                if (this.cb_SavetoDb.Checked)
                {
                    Global.IsNeedSaveToDBWhenSetKeyToMeter = true;
                    ini.WriteBool("Other","IsNeedSaveToDBWhenSetKeyToMeter",true);
                }
                else
                {
                    Global.IsNeedSaveToDBWhenSetKeyToMeter = false;
                    ini.WriteBool("Other", "IsNeedSaveToDBWhenSetKeyToMeter", false);
                }
            }
            finally
            {
                ini = null;
            }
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
        /// Holds the three client-type buttons, and WinForms lets only one of them be checked at a
        /// time.
        /// </summary>
        private System.Windows.Forms.GroupBox gbClientType;
        private System.Windows.Forms.RadioButton rb1;
        private System.Windows.Forms.RadioButton rb3;
        private System.Windows.Forms.RadioButton rb2;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Drives Global.IsNeedSaveToDBWhenSetKeyToMeter.
        /// </summary>
        private CheckBox cb_SavetoDb;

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
            this.label1 = new System.Windows.Forms.Label();
            this.cb_SavetoDb = new System.Windows.Forms.CheckBox();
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
            this.tab_changekey.Controls.Add(this.cb_SavetoDb);
            this.tab_changekey.Controls.Add(this.label1);
            this.tab_changekey.Controls.Add(this.gbClientType);
            this.tab_changekey.Size = new System.Drawing.Size(356, 279);
            this.tab_changekey.Controls.SetChildIndex(this.pnl_changekey, 0);
            this.tab_changekey.Controls.SetChildIndex(this.gbClientType, 0);
            this.tab_changekey.Controls.SetChildIndex(this.label1, 0);
            this.tab_changekey.Controls.SetChildIndex(this.cb_SavetoDb, 0);
            // 
            // tb_ps
            // 
            this.tb_ps.Location = new System.Drawing.Point(123, 23);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(323, 4);
            // 
            // pnl_changekey
            // 
            this.pnl_changekey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_changekey.Location = new System.Drawing.Point(12, 24);
            this.pnl_changekey.Size = new System.Drawing.Size(395, 141);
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
            this.pnl_OldKey.Size = new System.Drawing.Size(395, 42);
            // 
            // panel3
            // 
            this.panel3.Size = new System.Drawing.Size(395, 99);
            // 
            // gbClientType
            // 
            this.gbClientType.Controls.Add(this.rb3);
            this.gbClientType.Controls.Add(this.rb2);
            this.gbClientType.Controls.Add(this.rb1);
            this.gbClientType.Location = new System.Drawing.Point(12, 171);
            this.gbClientType.Name = "gbClientType";
            this.gbClientType.Size = new System.Drawing.Size(262, 97);
            this.gbClientType.TabIndex = 22;
            this.gbClientType.TabStop = false;
            this.gbClientType.Text = "Client Type";
            // 
            // rb3
            // 
            this.rb3.AutoSize = true;
            this.rb3.Location = new System.Drawing.Point(14, 72);
            this.rb3.Name = "rb3";
            this.rb3.Size = new System.Drawing.Size(245, 19);
            this.rb3.TabIndex = 2;
            this.rb3.TabStop = true;
            this.rb3.Text = "3: ClientMacAddress=0x3 (Programmer)";
            this.rb3.UseVisualStyleBackColor = true;
            this.rb3.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb2
            // 
            this.rb2.AutoSize = true;
            this.rb2.Location = new System.Drawing.Point(14, 46);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(210, 19);
            this.rb2.TabIndex = 1;
            this.rb2.TabStop = true;
            this.rb2.Text = "2: ClientMacAddress=0x1 (Admin)";
            this.rb2.UseVisualStyleBackColor = true;
            this.rb2.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // rb1
            // 
            this.rb1.AutoSize = true;
            this.rb1.Location = new System.Drawing.Point(14, 21);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(216, 19);
            this.rb1.TabIndex = 0;
            this.rb1.TabStop = true;
            this.rb1.Text = "1: ClientMacAddress=0x2 (Reader)";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(26, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 15);
            this.label1.TabIndex = 23;
            this.label1.Text = "Only Admin can set meter key!";
            // 
            // cb_SavetoDb
            // 
            this.cb_SavetoDb.AutoSize = true;
            this.cb_SavetoDb.Location = new System.Drawing.Point(265, 260);
            this.cb_SavetoDb.Name = "cb_SavetoDb";
            this.cb_SavetoDb.Size = new System.Drawing.Size(89, 19);
            this.cb_SavetoDb.TabIndex = 24;
            this.cb_SavetoDb.Text = "Save To DB";
            this.cb_SavetoDb.UseVisualStyleBackColor = true;
            this.cb_SavetoDb.CheckedChanged += new System.EventHandler(this.cb_SavetoDb_CheckedChanged);
            // 
            // MeterPsBeryl06Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 350);
            this.Name = "MeterPsBeryl06Form";
            this.Text = "MeterPsIvyForm";
            this.Load += new System.EventHandler(this.MeterPsBeryl06Form_Load);
            this.tab_changekey.ResumeLayout(false);
            this.tab_changekey.PerformLayout();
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
