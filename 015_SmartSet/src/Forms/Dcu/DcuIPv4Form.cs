/*
 * Adapts the IPv4 setup form for a DCU. OnLoad turns ST_No into ST_All before base.OnLoad raises
 * Load, so DcuIPv4Form_Load (wired in InitializeComponent) does not see ST_No. For any other
 * non-default show type, that handler hides Set, moves Read into Set's place and hides the buttons
 * in gb_General.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.Configure;
using SmartSet.Forms.DbAcs;



namespace SmartSet.Forms.Dcu
{
    public class DcuIPv4Form : IPv4SetupForm
    {
        private System.ComponentModel.IContainer components = null;
        // IPv4SetupForm lays its items out in its own body panel and has no tab or group; this
        // form declares the tab and group that its InitializeComponent and Load handler use.
        private TabControl tabControl2 = new TabControl();
        private TabPage tab_General = new TabPage();
        private GroupBox gb_General = new GroupBox();

        public DcuIPv4Form():base()
        {
            InitializeComponent();            
        }
        public DcuIPv4Form(IPv4SetupClass ipv4setupclass,DLMSOperator dlmsoper):base(ipv4setupclass,dlmsoper)
        {
            InitializeComponent();            
        }

        protected override void OnLoad(EventArgs e)
        {
            // ST_No (the Set window) leaves the form as ST_All does; IPv4SetupForm's rows show Set for ST_All.
            if (showType == EN_ShowType.ST_No)
                showType = EN_ShowType.ST_All;
            // This call must stay after the conversion: base.OnLoad raises the Load event, so the
            // handler reads the already changed showType.
            base.OnLoad(e);
        }

        private void DcuIPv4Form_Load(object sender, EventArgs e)
        {
            #region only show a type
            if (showType == EN_ShowType.ST_No || showType == EN_ShowType.ST_All)
            {
                return;
            }
            else if (showType != default(EN_ShowType))
            {
                btn_Set.Visible = false;
                // Read takes the hidden Set button's spot, so no gap is left where Set was.
                btn_read.Location = btn_Set.Location;
                Global.SetButtonVisible(gb_General, false);

            }
            #endregion
        }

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
            this.tabControl2.SuspendLayout();
            this.gb_General.SuspendLayout();
            this.tab_General.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl2
            // 
            this.tabControl2.ItemSize = new System.Drawing.Size(1, 1);
            this.tabControl2.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // gb_General
            // 
            this.gb_General.Anchor = System.Windows.Forms.AnchorStyles.None;
            // 
            // tab_General
            // 
            this.tab_General.Location = new System.Drawing.Point(4, 5);
            this.tab_General.Size = new System.Drawing.Size(611, 475);
            // 
            // DcuIPv4Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "DcuIPv4Form";
            this.Load += new System.EventHandler(this.DcuIPv4Form_Load);
            this.tabControl2.ResumeLayout(false);
            this.gb_General.ResumeLayout(false);
            this.gb_General.PerformLayout();
            this.tab_General.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
