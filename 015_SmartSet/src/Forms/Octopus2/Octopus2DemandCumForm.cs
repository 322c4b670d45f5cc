/*
 * Shows the meter's maximum demand registers, each with a timestamp row, reusing the energy
 * cumulative form's layout and read flow. GetFillClass picks the single-phase or three-phase
 * demand reader from meterClass.issp. FillListView lays out the label rows for the same meter
 * type, so both methods must agree on the phase type.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.TUNA;


namespace SmartSet.Forms.Octopus2
{
    public class Octopus2DemandCumForm : TunaEnergyCumForm
    {
        #region Components
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Octopus2DemandCumForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the DLMS operator and meter before this form's designer
        /// settings are applied.
        /// </summary>
        public Octopus2DemandCumForm(DLMSOperator dlms, MeterClass meter)
            : base(dlms, meter)
        {
            InitializeComponent();
        }


        //初始化类型
        protected override Read.DemandAccmulation GetFillClass()
        {
            // issp selects the single-phase demand class; every other meter gets the three-phase
            // class.
            if (meterClass.issp)
            {
                return new Octopus2SPDemandClass(dlmsOper);
            }
            return new Octopus2TPDemandClass(dlmsOper);
        }


        protected override void FillListView()
        {
            // Rows are built only when a meter is set. Each white demand label is followed by a
            // light yellow DateTime row for its timestamp.
            if (meterClass != null)
            {
                lvEnergyParamers.Items.Clear();
                Global.FillListViewItem(lvEnergyParamers, "Import Active Maximum Demand", System.Drawing.Color.White);
                Global.FillListViewItem(lvEnergyParamers, "DateTime", System.Drawing.Color.LightYellow);
                Global.FillListViewItem(lvEnergyParamers, "Export Active Maximum Demand", System.Drawing.Color.White);
                Global.FillListViewItem(lvEnergyParamers, "DateTime", System.Drawing.Color.LightYellow);

                Global.FillListViewItem(lvEnergyParamers, "Import Reactive Maximum Demand", System.Drawing.Color.White);
                Global.FillListViewItem(lvEnergyParamers, "DateTime", System.Drawing.Color.LightYellow);
                Global.FillListViewItem(lvEnergyParamers, "Export Reactive Maximum Demand", System.Drawing.Color.White);
                Global.FillListViewItem(lvEnergyParamers, "DateTime", System.Drawing.Color.LightYellow);

                Global.FillListViewItem(lvEnergyParamers, "Import Apparent Maximum Demand", System.Drawing.Color.White);
                Global.FillListViewItem(lvEnergyParamers, "DateTime", System.Drawing.Color.LightYellow);
                Global.FillListViewItem(lvEnergyParamers, "Export Apparent Maximum Demand", System.Drawing.Color.White);
                Global.FillListViewItem(lvEnergyParamers, "DateTime", System.Drawing.Color.LightYellow);
                // Three-phase meters get three more per-phase import active rows. A single-phase
                // meter therefore shows 12 rows and a three-phase meter 18.
                if (!meterClass.issp)
                {
                    Global.FillListViewItem(lvEnergyParamers, "Import Active Maximum Demand-L1 ", System.Drawing.Color.White);
                    Global.FillListViewItem(lvEnergyParamers, "DateTime", System.Drawing.Color.LightYellow);
                    Global.FillListViewItem(lvEnergyParamers, "Import Active Maximum Demand-L2", System.Drawing.Color.White);
                    Global.FillListViewItem(lvEnergyParamers, "DateTime", System.Drawing.Color.LightYellow);
                    Global.FillListViewItem(lvEnergyParamers, "Import Active Maximum Demand-L3", System.Drawing.Color.White);
                    Global.FillListViewItem(lvEnergyParamers, "DateTime", System.Drawing.Color.LightYellow);
                }
            }
        }



        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases components only on an explicit Dispose call, then lets the base release its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Text = "Demand";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // Octopus2DemandCumForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "Octopus2DemandCumForm";
            this.Text = "Octopus2DemandCumForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


    }
}
