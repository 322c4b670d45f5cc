using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The load control editor of poly-phase CT meters; FillYValue sets the demand ranges, which a derived model may widen.
    /// </summary>
    public partial class DiBPPCTLoadControlForm : LoadControlForm
    {
        protected CheckBox ck_CTPT = new CheckBox();
        protected DomainUpDown dud_DemandAlg_Normal = new DomainUpDown();
        protected DomainUpDown dud_DemandAlg_Emergency = new DomainUpDown();

        public DiBPPCTLoadControlForm()
        {
            AddDemandAlgorithm();
        }

        public DiBPPCTLoadControlForm(DLMSOperator dlmsoper, LoadControlClass loadcontrolclass)
            : base(dlmsoper, loadcontrolclass)
        {
            AddDemandAlgorithm();
        }

        /// <summary>The demand thresholds of the normal and emergency algorithms, and whether they count in CT/PT units.</summary>
        private void AddDemandAlgorithm()
        {
            FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            ck_CTPT.Text = "CT/PT";
            ck_CTPT.AutoSize = true;
            ck_CTPT.CheckedChanged += (s, e) => FillYValue();
            row.Controls.Add(ck_CTPT);
            row.Controls.Add(new Label { Text = "Demand (normal)", AutoSize = true });
            row.Controls.Add(dud_DemandAlg_Normal);
            row.Controls.Add(new Label { Text = "Demand (emergency)", AutoSize = true });
            row.Controls.Add(dud_DemandAlg_Emergency);
            Controls.Add(row);
            FillYValue();
        }

        /// <summary>Offers the values 0 to max.</summary>
        protected void FillDomainUpDown(DomainUpDown dud, int max)
        {
            dud.Items.Clear();
            for (int i = max; i >= 0; i--)
                dud.Items.Add(i.ToString());
            dud.SelectedIndex = max;
        }

        /// <summary>Sets the demand value ranges; a derived model may widen them.</summary>
        protected virtual void FillYValue()
        {
            FillDomainUpDown(dud_DemandAlg_Normal, 4000);
            FillDomainUpDown(dud_DemandAlg_Emergency, 4000);
        }
    }
}
