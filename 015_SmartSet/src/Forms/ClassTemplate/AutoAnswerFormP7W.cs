/*
 * Adapts the inherited auto-answer form to a reduced layout by shrinking the tab headers, hiding
 * the calls-and-actions group and moving the allowed-callers controls into view.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using SmartSet.Forms.Configure;
using System.Windows.Forms.DataVisualization.Charting;
using EncryDecryLib;
using System.Web;
using BLL;
using Utils;
using DataExchange_PC;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// This class is a basic AutoAnswerForm in generation 7.
    /// It shows a limited set of AutoAnswer features.
    /// </summary>
    public class AutoAnswerFormP7W : AutoAnswerForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Parameterless constructor to comply with the Designer
        /// </summary>
        public AutoAnswerFormP7W()
        {
            // C# runs the base constructor first, so the layout changes apply to the inherited
            // controls.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor 
        /// </summary>
        public AutoAnswerFormP7W(AutoAnswerClass autoanswerclass, DLMSOperator dlmsoper)
            : base(autoanswerclass, dlmsoper)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed parts are released only when disposing is true, and the base call always
            // follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until all changes are made. A 1 by 1 item size in fixed size mode
        /// makes the tab headers nearly invisible.
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_ListOfAllowedCallers.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.ItemSize = new System.Drawing.Size(1, 1);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            // 
            // gb_ListOfCallsAndActions
            // 
            this.gb_ListOfCallsAndActions.Location = new System.Drawing.Point(595, 327);
            this.gb_ListOfCallsAndActions.Visible = false;
            // 
            // gb_ListOfAllowedCallers
            // 
            this.gb_ListOfAllowedCallers.Size = new System.Drawing.Size(590, 139);
            // 
            // lb_ListOfAllowedCalls
            // 
            this.lb_ListOfAllowedCalls.Location = new System.Drawing.Point(18, 29);
            this.lb_ListOfAllowedCalls.Size = new System.Drawing.Size(268, 100);
            // 
            // btn_ReadListOfAllowedCalls
            // 
            this.btn_ReadListOfAllowedCalls.Location = new System.Drawing.Point(531, 46);
            // 
            // btn_SetListOfAllowedCalls
            // 
            this.btn_SetListOfAllowedCalls.Location = new System.Drawing.Point(531, 82);
            this.btn_SetListOfAllowedCalls.Visible = true;
            //
            // label11
            //
            this.label11.Location = new System.Drawing.Point(348, 29);
            this.label11.Visible = true;
            // 
            // tb_Call
            // 
            this.tb_Call.Location = new System.Drawing.Point(351, 50);
            this.tb_Call.Size = new System.Drawing.Size(107, 22);
            this.tb_Call.Visible = true;
            // 
            // btn_DelListOfAllowedCalls
            // 
            this.btn_DelListOfAllowedCalls.Location = new System.Drawing.Point(411, 85);
            this.btn_DelListOfAllowedCalls.Visible = true;
            // 
            // btn_AddListOfAllowedCalls
            // 
            this.btn_AddListOfAllowedCalls.Location = new System.Drawing.Point(351, 85);
            this.btn_AddListOfAllowedCalls.Visible = true;
            // 
            // AutoAnswerFormP7W
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "AutoAnswerFormP7W";
            this.gb_ListOfAllowedCallers.ResumeLayout(false);
            this.gb_ListOfAllowedCallers.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
