/*
 * Reuses the energy load-profile reading form for another profile. It changes only three things:
 * the read tab's caption, the window size, and the restricting capture object it returns.
 */
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common;
using SmartSet.Forms.DbAcs;
using Usercontrol;

namespace SmartSet.Forms.Tallenor
{
    public class TallenorReadPowerLoadProfileForm : TallenorReadEnergyLoadProfileForm
    {
        private System.ComponentModel.IContainer components = null;

        public TallenorReadPowerLoadProfileForm()
        {
            InitializeComponent();
        }

         public TallenorReadPowerLoadProfileForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            
            // Runs after the base constructor has built the inherited controls, which this
            // InitializeComponent suspends, relabels and lays out again.
            this.InitializeComponent();
        }

         #region 第0个必须是是BLOCK，第一个才行
         /// <summary>
         /// Supplies the restricting object as OBIS 0.0.96.10.6.255 converted to hex, with class 1
         /// and attribute 2, in place of the base form's object.
         /// </summary>
         protected override Melsazo.DLMS.CaptureObject GetRestrictObject()
         {
             //导入0.0.96.10.6.255作为限定字段，并读取
             return new Melsazo.DLMS.CaptureObject
             {
                 OBIS = Common.Common.OBISCode2Hex("0.0.96.10.6.255"),
                 ClassId = 1,
                 AttributeIndex = 2
             };
         }
         #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tabControl1.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_Read
            // 
            this.tab_Read.Text = "Read Power Load Profile";
            // 
            // TallenorReadPowerLoadProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "TallenorReadPowerLoadProfileForm";
            this.Text = "TallenorReadPowerLoadProfileForm";
            this.tabControl1.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.tab_view.ResumeLayout(false);
            this.tab_Read.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
