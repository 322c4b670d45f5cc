/*
 * Subclasses IvoryHKDisplayListForm, reusing the base display-control layout and changing only the
 * form size and the standard list count. Both constructors call InitializeComponent, which
 * suspends and resumes controls created by the base class, so the base constructor must run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using DAL;
using Utils;
using AccessRight;
using AuthorizeDBAccess;
using SmartSet.Forms.Configure.DiB;

namespace SmartSet.Forms.Configure.Crot
{
    public class CrotDisplayControlForm : IvoryHKDisplayListForm
    {
        private System.ComponentModel.IContainer components;
        public CrotDisplayControlForm()
        {
            InitializeComponent();  
        }

        public CrotDisplayControlForm(BLL.DLMSOperator dlmsoper, DisplayListClass displaylistclass)
            : base(dlmsoper, displaylistclass)
        {
            InitializeComponent();
        }

        //Standard display list count 
        protected override int GetStandardListCount()
        {
            // A fixed count of 40, whatever display list the constructor was given.
            return 40;
        }

        private void CrotDisplayControlForm_Load(object sender, EventArgs e)
        {

        }

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// This method creates no controls. It only batches the base controls' layout and sets the
        /// form size.
        /// </summary>
        private void InitializeComponent()
        {
            this.tc_DisplayControl.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.tab_Parameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayPeriod)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightNormal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollDisplayCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightPowerOff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNoKeyPressout)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tab_PowerOff.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommunicationLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numActiveTimesLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayTimeout)).BeginInit();
            this.SuspendLayout();
            // 
            // CrotDisplayControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 600);
            this.Name = "CrotDisplayControlForm";
            this.Load += new System.EventHandler(this.CrotDisplayControlForm_Load);
            this.tc_DisplayControl.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            this.groupBox17.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.tab_Parameter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayPeriod)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightNormal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numScrollDisplayCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBacklightPowerOff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numNoKeyPressout)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_PowerOff.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommunicationLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numActiveTimesLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDisplayTimeout)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
