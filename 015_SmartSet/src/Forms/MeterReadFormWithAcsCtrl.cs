/*
 * Specializes the meter-reading form so that its navigation tree is built from the current user's
 * access rights. The overridden hooks work as a pair: InitMethodList pairs numeric function codes
 * with the methods that open each sub-form, and FillTreeView adds only the functions listed under
 * the user's entry with code 100000. Loading is delegated to the base form's load handler, and the
 * designer code only resizes controls declared in MeterRead.
 */
using BLL;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms
{
    public class MeterReadFormWithAcsCtrl : MeterRead
    {
        private System.ComponentModel.IContainer components;

        public MeterReadFormWithAcsCtrl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the meter, DLMS operator and tree configuration to the base constructor before
        /// this form's own layout adjustments are applied.
        /// </summary>
        public MeterReadFormWithAcsCtrl(MeterClass _meter, DLMSOperator _dlmsoper, XMLConfig _treeconfig)
            : base(_meter, _dlmsoper,_treeconfig)
        {
            InitializeComponent();

        }

        protected override void InitMethodList()
        {
            // Skips every registration when option_dic is null.
            if (option_dic != null)
            {
                option_dic.Add(100080, new MethodEvent(this.ShowReadRegisterForm));
                option_dic.Add(100090, new MethodEvent(this.ShowReadProfileForm));
                option_dic.Add(100100, new MethodEvent(this.ShowReadPQForm));
                option_dic.Add(100130, new MethodEvent(this.ShowReadLogForm));
                option_dic.Add(100140, new MethodEvent(this.ShowMeterStatusWordForm));
                option_dic.Add(100040, new MethodEvent(this.ShowInstanForm));
                option_dic.Add(100030, new MethodEvent(this.ShowParamForm));
                option_dic.Add(100050, new MethodEvent(this.ShowMeterBillingDataForm));
                option_dic.Add(100070, new MethodEvent(this.ShowMeterTariffForm));
                option_dic.Add(100160, new MethodEvent(this.ShowEnergyAcum));
                option_dic.Add(100170, new MethodEvent(this.ShowDemandAcum));
                option_dic.Add(100010, new MethodEvent(this.ShowMeterNoForm));
                option_dic.Add(100060, new MethodEvent(this.ShowMeterDailyBillingForm));
                option_dic.Add(100110, new MethodEvent(this.ShowGasProfileForm));
                option_dic.Add(100120, new MethodEvent(this.ShowWateProfileForm));
                option_dic.Add(23, new MethodEvent(this.ShowPLCRelatedForm));
                option_dic.Add(26, new MethodEvent(this.ShowExchangeKeyForm));
                option_dic.Add(100020, new MethodEvent(this.ShowSoftSerialNo));
                option_dic.Add(100180, new MethodEvent(this.ShowMultiMonthlyBillingForm));

                option_dic.Add(100190, new MethodEvent(this.ShowMultiDailyBillingForm));

                option_dic.Add(100150, new MethodEvent(this.ShowSettingForm));
            }
        }

        protected override void FillTreeView()
        {
            // Clearing first makes repeated calls rebuild the tree instead of appending to it;
            // when the user function list is null the tree is left empty.
            treeView1.Nodes.Clear();
            if (GlobalAccessRight.userFunctionList != null)
            {
                foreach (AccessRight.FunctionClass func in GlobalAccessRight.userFunctionList)
                {
                    // Only entries whose code string equals "100000" contribute nodes; if several
                    // entries match, each one's functionList is added in turn.
                    if (func.functionCode.CompareTo((100000).ToString()) == 0)
                    {
                        GlobalAccessRight.FillTreeNode(treeView1.Nodes, func.functionList);
                    }
                }
            }
        }

        private void MeterReadFormWithAcsCtrl_Load(object sender, EventArgs e)
        {
            // Runs the base form's load logic, because the designer code wires Load to this
            // handler.
            this.MeterRead_Load(sender, e);
            
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets sizes and the tree line color on inherited controls, suspending layout so the
        /// changes are applied in one pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            this.treeView1.Size = new System.Drawing.Size(179, 560);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Size = new System.Drawing.Size(842, 564);
            this.splitContainer1.SplitterDistance = 183;
            // 
            // MeterReadFormWithAcsCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(842, 586);
            this.Name = "MeterReadFormWithAcsCtrl";
            this.Load += new System.EventHandler(this.MeterReadFormWithAcsCtrl_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
