/*
 * Configures a Mars meter load profile on top of the inherited load profile form, and saves the
 * settings to the shared SmartSetXML configuration file. The full constructor points _ProfileSetup
 * at the load profile setup held by the XML singleton. The inherited SetFilterItem and
 * SetPeriodsParams are then run before SmartSetXML.Save. On load, only the capture period stays
 * settable, and capture objects can be multi-selected. Two added Get/Set buttons in panel4 read
 * capture objects and save the capture filter. Each click handler runs its work between
 * Global.Start and Global.End and shows any exception as error status text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DAL;
using Utils;
using System.Threading;
using SmartSet.XML;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// Mars load profile的配置与存储
    /// </summary>
    public class MarsLoadProfileConfigForm : AmberDefineLoadProfileForm
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public MarsLoadProfileConfigForm()
        {
            // No DLMS operator or profile reaches the base here, and _ProfileSetup is left as the
            // base sets it.
            InitializeComponent();
        }

        public MarsLoadProfileConfigForm(DLMSOperator dlmsoper, LoadProfileExtend loadprofile)
            : base(dlmsoper, loadprofile)
        {
            InitializeComponent();
            //加载xml文件中的load profile参数
            SmartMarsConfig xmlMars = SmartSetXML.GetInstant().MarsConfig;
            // The load profile setup read from the XML singleton replaces the one the base may
            // have set, so later setters act on the values that SmartSetXML.Save writes.
            this._ProfileSetup = xmlMars._LoadProfileSetup;
        }

        #region Events***********************************************************
        /// <summary>
        /// 窗口加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarsLoadProfileConfigForm_Load(object sender, EventArgs e)
        {
            // The designer skips this setup, so controls keep their designed state there.
            if (!this.DesignMode)
            {
                // Only the capture period flag stays set; the sort method, sort object and profile
                // entries flags are cleared and their buttons hidden.
                this.bSetCapturePeriod = true;
                this.bSetSortMethod = false;
                this.bSetSortObject = false;
                bSetProfileEntries = false;
                btn_SetProfileEntries.Visible = false;
                btn_SetSortMethod.Visible = false;
                btn_SetSortObject.Visible = false;

                //捕获对象可多选设置
                this.lv_CaptureObjects.CheckBoxes = true;

                //将设置好的参数保存到文件里面
                buttonSavetofile.Visible = true;
            }
        }

        protected override void buttonSavetofile_Click(object sender, EventArgs e)
        {
            // Global.End sits in finally, so the button and form are restored even when a step
            // throws.
            Global.Start((Button)sender, this);
            try
            {
                //将配置写入到xml里面
                //先更新load profile配置参数
                SmartMarsConfig xmlMars = SmartSetXML.GetInstant().MarsConfig;
                //xmlMars._LoadProfileSetup 这是一个指针，不还可更新xml里面的参数
                this.ShowStatusText("");
                // The filter items and then the period parameters are applied before saving; if
                // either throws, Save is skipped and the message shows as an error.
                SetFilterItem();
                SetPeriodsParams();
                SmartSetXML.Save();
                // The path is built with + and passed to Concat as one argument, which returns it
                // unchanged.
                this.ShowStatusText(String.Concat("Save Load Profile Setup OK(Path:" + SmartSetXML.GetDefXMLPath() + ")"));
            }
            catch (System.Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// 读取捕获对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonGetCap_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Any failure while reading is caught below and shown as error status, not
                // rethrown.
                ReadCaptureObj();
            }
            catch (System.Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// 设置捕获对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSetCap_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                //将配置写入到xml里面
                //先更新load profile配置参数
                SetFilterItem();
                SmartSetXML.Save();
                // This blocks the calling thread for 1500 ms after the save, before the status
                // text appears.
                Thread.Sleep(1500);
                this.ShowStatusText(String.Concat("Set Capture Objects OK(Path:" + SmartSetXML.GetDefXMLPath() + ")"));
            }
            catch (System.Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        #endregion

        #region Dispose
        //Dispose
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so it stays null and only
            // base.Dispose does work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonGetCap = new System.Windows.Forms.Button();
            this.buttonSetCap = new System.Windows.Forms.Button();
            this.pnlAttribute.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_loadprofile.SuspendLayout();
            this.pnlCaptureObjects.SuspendLayout();
            this.gb_size.SuspendLayout();
            this.gbSortObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlCaptureObjects
            // 
            this.pnlCaptureObjects.Visible = false;
            // 
            // cb_SortMethod
            // 
            this.cb_SortMethod.Size = new System.Drawing.Size(132, 23);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.buttonSetCap);
            this.panel4.Controls.Add(this.buttonGetCap);
            // 
            // buttonGetCap
            // 
            this.buttonGetCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGetCap.Location = new System.Drawing.Point(449, 6);
            this.buttonGetCap.Name = "buttonGetCap";
            this.buttonGetCap.Size = new System.Drawing.Size(63, 27);
            this.buttonGetCap.TabIndex = 0;
            this.buttonGetCap.Text = "Get";
            this.buttonGetCap.UseVisualStyleBackColor = true;
            this.buttonGetCap.Click += new System.EventHandler(this.buttonGetCap_Click);
            // 
            // buttonSetCap
            // 
            this.buttonSetCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSetCap.Location = new System.Drawing.Point(532, 6);
            this.buttonSetCap.Name = "buttonSetCap";
            this.buttonSetCap.Size = new System.Drawing.Size(70, 27);
            this.buttonSetCap.TabIndex = 1;
            this.buttonSetCap.Text = "Set";
            this.buttonSetCap.UseVisualStyleBackColor = true;
            this.buttonSetCap.Click += new System.EventHandler(this.buttonSetCap_Click);
            // 
            // MarsLoadProfileConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "MarsLoadProfileConfigForm";
            this.Text = "MarsProfileConfigForm";
            this.Load += new System.EventHandler(this.MarsLoadProfileConfigForm_Load);
            this.pnlAttribute.ResumeLayout(false);
            this.pnlAttribute.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tab_loadprofile.ResumeLayout(false);
            this.pnlCaptureObjects.ResumeLayout(false);
            this.pnlCaptureObjects.PerformLayout();
            this.gb_size.ResumeLayout(false);
            this.gb_size.PerformLayout();
            this.gbSortObject.ResumeLayout(false);
            this.gbSortObject.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).EndInit();
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #endregion

        private System.ComponentModel.IContainer components = null;
        private Button buttonSetCap;
        private Button buttonGetCap;
    }
}
