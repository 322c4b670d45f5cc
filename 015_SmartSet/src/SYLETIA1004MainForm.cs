/*
 * Customizes the shared main window for this product and adds a ComboBoxItem type that pairs
 * display text with a value. The form's constructor builds the designer layout, then appends a
 * settings entry to the HHU menu and hides it. Overrides swap in this product's query, user, group
 * and HHU configuration dialogs and change which toolbar and menu entries show. Key saving picks
 * the database key type from the security mechanism name and, for the high-level mechanism, from
 * the current user's level.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Licence;
using SmartSet.Common;
using SmartSet;

namespace SmartSet
{
    /// <summary>
    /// Holds a caption and an arbitrary value so one list entry can show text while carrying data;
    /// both default to an empty caption and a null value.
    /// </summary>
    public class ComboBoxItem
    {
        private string _text = "";
        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        private object _value;
        public object value
        {
            get { return _value; }
            set { _value = value; }
        }

        public ComboBoxItem()
        {
        }

        public ComboBoxItem(string txt, object val)
        {
            this._text = txt;
            this._value = val;
        }


        /// <summary>
        /// Returns the caption, which is what a ComboBox shows for an item it holds.
        /// </summary>
        public override string ToString()
        {
            return this._text;
        }
    }
    /// <summary>
    /// MSEB主窗口
    /// </summary>
    public class SYLETIA1004MainForm : MainFormNew
    {
        private System.ComponentModel.IContainer components;

        protected ToolStripMenuItem tsmi_SetConfig = new ToolStripMenuItem();   //新加添加AKUPP配置

        protected ToolStripMenuItem tsmi_ExportExcel = new ToolStripMenuItem();  //导出Excel

        public SYLETIA1004MainForm() : base()
        {
            InitializeComponent();
            AddSYLETIAMenuItem();
            // These run after AddSYLETIAMenuItem so the new entry already exists; it stays in the
            // HHU menu but is hidden.
            SubMenu_DefaultKey.Visible = false;
            //添加隐藏，
            tsmi_SetConfig.Visible = false;
        }

        /// <summary>
        /// 添加AKUPP配置菜单项
        /// </summary>
        private void AddSYLETIAMenuItem()
        {
            //AKUPP配置
            this.tsmi_SetConfig.Name = "setConfigToolStripMenuItem";
            this.tsmi_SetConfig.Size = new System.Drawing.Size(169, 22);
            this.tsmi_SetConfig.Text = "Setting parameter configure";
            this.tsmi_SetConfig.Click += new System.EventHandler(this.tsmi_SetConfig_Click);
            // Added at the end of the inherited HHU drop-down with its Click handler already
            // attached, so it responds once something makes it visible.
            this.tool_hhu.DropDownItems.Add(this.tsmi_SetConfig);
        }

        private void tsmi_ExportExcel_Click(object sender, EventArgs e)
        {
        }

        private void tsmi_SetConfig_Click(object sender, EventArgs e)
        {
            // Opens modally with the configuration manager and data exchange objects inherited
            // from the base form, so the dialog works on the same state as the main window.
            SmartSet.Forms.Configure.AKUPPConfigSetForm form = new Forms.Configure.AKUPPConfigSetForm(pcconfigmanager,dataexchange);
            form.ShowDialog();
        }

        protected override void ShowQueryForm()
        {
            SmartSet.Forms.Read.QueryHistoryForm qryForm = null;
            // Held through the base QueryHistoryForm type so this product's query form can replace
            // the default one; ShowDialog blocks until it is closed.
            qryForm = new Forms.SYLETIA1004.SYLETIA1004QueryForm(dlmsOper, appconfig, 1);
            if (qryForm != null)
            {
                qryForm.ShowDialog();
            }
        }

        protected override void CommandFuncVisible()
        {
            // Runs the base visibility rules first so the settings below take precedence: config
            // and command end up shown, while help, about and the separator to the right of about
            // are hidden.
            base.CommandFuncVisible();
            toolbtn_config.Visible = false;
            Menu_Config.Visible = toolbtn_config.Visible;
            toolbtn_config.Visible = true;
            Menu_Config.Visible = true;
            toolbtn_command.Visible = true;
            Menu_Command.Visible = true;
            MenuItem_Help.Visible = false;
            toolbtn_about.Visible = false;
            tss_RightOfAbout.Visible = false;
        }

        protected override SmartSet.Forms.UserManForm GetUserManForm()
        {
            // The user and group forms are the same class and differ only in the number passed to
            // the constructor, 3100 here and 3200 for groups.
            return new SmartSet.Forms.SYLETIA1004.SYLETIA1004UserManForm(3100);
        }

        protected override SmartSet.Forms.UserManForm GetGroupManForm()
        {
            return new SmartSet.Forms.SYLETIA1004.SYLETIA1004UserManForm(3200);
        }

        protected override DownloadReadToHHUForm GetConfigureHHUForm()
        {
            return new SmartSet.Forms.SYLETIA1004.SYLETIA1004ConfigureHHUForm(appconfig,pcconfigmanager,dataexchange);
        }

        /// <summary>
        /// Does nothing when meterClass is null or when MechName matches neither the low-level nor
        /// the high-level constant. A user at level 3 stores a high-level key as an upgrade key and
        /// gets a message saying whether it worked. Any other level stores it as a unicast HLS key
        /// without checking the result.
        /// </summary>
        protected override void SaveMeterKeyToDB(MeterClass meterClass, string MechName, string acskey)
        {
            if (meterClass != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    SmartSet.Forms.DbAcs.DbAcsClass.SaveLLSKeyToDB(meterClass.serialno, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    //只有升级主密钥时，保存到数据库
                    if (Global.userman.UserLevel == 3)
                    {
                        if (SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(meterClass.serialno, acskey, EN_KeyType.kt_UpgradeKey))
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("Save upgrade key to database " + Const.S_Succ);
                        }
                        else
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("Save upgrade key to database" + Const.S_Fail);
                        }
                    }
                    else
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(meterClass.serialno, acskey, EN_KeyType.kt_HLSKey_Unicast);
                    }

                }
            }
        }

        private void SYLETIA1004MainForm_Load(object sender, EventArgs e)
        {
            // The ampersand makes H the Alt-key shortcut for the HHU menu.
            this.tool_hhu.Text = "&HHU";
        }

        /// <summary>
        /// Frees the designer container's components, then lets the base form dispose its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on the inherited containers while their properties change and
        /// resumed afterwards, so the form lays out once. Image list keys are assigned by index.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SYLETIA1004MainForm));
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnl_Site.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "disconnect.gif");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "connect.gif");
            this.imageList1.Images.SetKeyName(5, "colsuc.ico");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "concentrator.gif");
            // 
            // SYLETIA1004MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(933, 569);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "SYLETIA1004MainForm";
            this.Load += new System.EventHandler(this.SYLETIA1004MainForm_Load);
            this.Controls.SetChildIndex(this.splitContainer2, 0);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnl_Site.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
