using System.Windows.Forms;
using SmartSet.Common;
namespace SmartSet.Forms.Tallenor
{
    partial class TallenorDailyBillingDataConfigForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lablel9 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lb_Attribute = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lb_description = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.pnlCaptureObjects.SuspendLayout();
            this.gb_size.SuspendLayout();
            this.gbSortObject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_captureObj
            // 
            this.cb_captureObj.Items.AddRange(new object[] {
            new ComboBoxItem { text = "Time stamp" },
            new ComboBoxItem { text = "Import Active Energy - wh" },
            new ComboBoxItem { text = "Export Active Energy - wh" },
            new ComboBoxItem { text = "Import Reactive Energy -varh" },
            new ComboBoxItem { text = "Export Reactive Energy -varh" },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh" },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh " },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh " },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh " },
            new ComboBoxItem { text = "Status" },
            new ComboBoxItem { text = "Sequence Number" },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null },
            new ComboBoxItem { text = "Time stamp", value = null },
            new ComboBoxItem { text = "Import Active Energy - wh", value = null },
            new ComboBoxItem { text = "Export Active Energy - wh", value = null },
            new ComboBoxItem { text = "Import Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Export Reactive Energy -varh", value = null },
            new ComboBoxItem { text = "Reactive (Q1) Energy - varh", value = null },
            new ComboBoxItem { text = "Reactive (Q2) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q3) Energy - varh ", value = null },
            new ComboBoxItem { text = "Reactive (Q4) Energy - varh ", value = null },
            new ComboBoxItem { text = "Status", value = null },
            new ComboBoxItem { text = "Sequence Number", value = null }});
            this.cb_captureObj.Location = new System.Drawing.Point(9, 33);
            this.cb_captureObj.Size = new System.Drawing.Size(378, 24);
            this.cb_captureObj.SelectedIndexChanged += new System.EventHandler(this.cb_captureObj_SelectedIndexChanged);
            this.label7.Location = new System.Drawing.Point(6, 7);
            this.tab_loadprofile.Text = "Definable load profile";
            this.pnlCaptureObjects.Controls.Add(this.panel4);
            this.pnlCaptureObjects.Size = new System.Drawing.Size(613, 68);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.cb_captureObj, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.ck_Hex, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.label7, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.panel4, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.btn_SetCapObj, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.btn_Del, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.btn_Add, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.ud_Attribute, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.ud_Classid, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.txtOBIS, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.labOBIS, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.ud_DataIndex, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.lab_Classid, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.lab_Attribute, 0);
            this.pnlCaptureObjects.Controls.SetChildIndex(this.lab_DataIndex, 0);
            this.btn_setPeriod.Visible = false;
            this.lab_period.Text = "Period(min)";
            this.btn_Add.Location = new System.Drawing.Point(393, 28);
            this.btn_Add.Size = new System.Drawing.Size(69, 29);
            this.btn_SetCapObj.Location = new System.Drawing.Point(544, 28);
            this.btn_SetCapObj.Size = new System.Drawing.Size(69, 29);
            this.btn_Del.Location = new System.Drawing.Point(470, 28);
            this.btn_Del.Size = new System.Drawing.Size(69, 29);
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            this.lv_CaptureObjects.Location = new System.Drawing.Point(3, 86);
            this.lv_CaptureObjects.Size = new System.Drawing.Size(613, 289);
            // 
            // lablel9
            // 
            this.lablel9.AutoSize = true;
            this.lablel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.lablel9.Location = new System.Drawing.Point(0, 0);
            this.lablel9.Name = "lablel9";
            this.lablel9.Size = new System.Drawing.Size(77, 16);
            this.lablel9.TabIndex = 54;
            this.lablel9.Text = "Description:";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lb_Attribute);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.lb_description);
            this.panel4.Controls.Add(this.lablel9);
            this.panel4.Location = new System.Drawing.Point(244, 33);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(335, 26);
            this.panel4.TabIndex = 55;
            this.panel4.Visible = false;
            // 
            // lb_Attribute
            // 
            this.lb_Attribute.AutoSize = true;
            this.lb_Attribute.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb_Attribute.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lb_Attribute.Location = new System.Drawing.Point(154, 0);
            this.lb_Attribute.Margin = new System.Windows.Forms.Padding(10, 0, 3, 0);
            this.lb_Attribute.Name = "lb_Attribute";
            this.lb_Attribute.Size = new System.Drawing.Size(16, 16);
            this.lb_Attribute.TabIndex = 58;
            this.lb_Attribute.Text = "--";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Left;
            this.label8.Location = new System.Drawing.Point(93, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(20, 0, 3, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(61, 16);
            this.label8.TabIndex = 56;
            this.label8.Text = "Attribute:";
            // 
            // lb_description
            // 
            this.lb_description.AutoSize = true;
            this.lb_description.Dock = System.Windows.Forms.DockStyle.Left;
            this.lb_description.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lb_description.Location = new System.Drawing.Point(77, 0);
            this.lb_description.Name = "lb_description";
            this.lb_description.Size = new System.Drawing.Size(16, 16);
            this.lb_description.TabIndex = 55;
            this.lb_description.Text = "--";
            // 
            // TallenorDailyBillingDataConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "TallenorDailyBillingDataConfigForm";
            this.Text = "TallenorDailyBillingDataConfigForm";
            this.Load += new System.EventHandler(this.TallenorDailyBillingDataConfigForm_Load);
            this.tabControl1.ResumeLayout(false);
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
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Label lablel9;
        private Panel panel4;
        private Label lb_description;
        private Label label8;
        private Label lb_Attribute;
    }
}
