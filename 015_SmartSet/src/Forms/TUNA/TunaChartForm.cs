/*
 * Chart form that reuses the base ChartForm with the same title, profile lists, capture-object
 * definitions and DLMS operator. The only change is how a captured value is turned into its scaled
 * display text: that step goes to Global.ParseTunaScaleUnit.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.TUNA
{
    public class TunaChartForm : SmartSet.Forms.Read.ChartForm
    {
        private System.ComponentModel.IContainer components;

        // 無參數建構函數,供"設計工具"使用
        public TunaChartForm()
        {
            InitializeComponent();
        }
        // 有參數的Form建構函數
        public TunaChartForm(string _title, List<List<CapturePoint>> _profileLists, List<DefineCaptureObject> _capobjs, DLMSOperator _dlmsoper)
            : base(_title, _profileLists, _capobjs, _dlmsoper)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Overrides the base hook, so each value parsed for the chart goes to
        /// Global.ParseTunaScaleUnit together with its capture-object definition, both unchanged.
        /// </summary>
        protected override string ParseScalueValue(string value, DefineCaptureObject defineCaptureObject)
        {
            return Global.ParseTunaScaleUnit(value, defineCaptureObject);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer supported code-DONT modify
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
