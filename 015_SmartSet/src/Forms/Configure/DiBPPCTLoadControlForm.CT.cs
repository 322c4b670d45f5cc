using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The demand thresholds of CT meters, picked from lists 0..max in place of the number boxes;
    /// the CT/PT box switches the range and unit a model sets in FillYValue (0..200 here, as the
    /// number boxes allow).
    /// </summary>
    public partial class DiBPPCTLoadControlForm
    {
        protected CheckBox ck_CTPT = new CheckBox { Text = "CT/PT", AutoSize = true };
        protected DomainUpDown dud_DemandAlg_Normal = new DomainUpDown(), dud_DemandAlg_Emergency = new DomainUpDown();

        private void InitCT()
        {
            ck_CTPT.Location = new System.Drawing.Point(113, 3);
            dud_DemandAlg_Normal.Bounds = numDemandAlg_Normal.Bounds;
            dud_DemandAlg_Emergency.Bounds = numDemandAlg_Emergency.Bounds;
            numDemandAlg_Normal.Visible = numDemandAlg_Emergency.Visible = false;
            numDemandAlg_Normal.Maximum = numDemandAlg_Emergency.Maximum = ushort.MaxValue;
            pnl_pp.Controls.AddRange(new Control[] { ck_CTPT, dud_DemandAlg_Normal, dud_DemandAlg_Emergency });
            dud_DemandAlg_Normal.Text = numDemandAlg_Normal.Value.ToString();
            dud_DemandAlg_Emergency.Text = numDemandAlg_Emergency.Value.ToString();
            FillDomainUpDown(dud_DemandAlg_Normal, 200);
            FillDomainUpDown(dud_DemandAlg_Emergency, 200);
            FillYValue();
            ck_CTPT.CheckedChanged += (s, e) => FillYValue();
        }

        /// <summary>Lists max..0 (up raises the value), keeping the chosen value while it is still in range.</summary>
        protected void FillDomainUpDown(DomainUpDown dud, int max)
        {
            string text = dud.Text;
            dud.Items.Clear();
            for (int i = max; i >= 0; i--) dud.Items.Add(i.ToString());
            int at = dud.Items.IndexOf(text);
            dud.SelectedIndex = at >= 0 ? at : max;
        }

        protected override void ShowLoadControlConfig()
        {
            base.ShowLoadControlConfig();
            dud_DemandAlg_Normal.SelectedIndex = Math.Max(dud_DemandAlg_Normal.Items.IndexOf(numDemandAlg_Normal.Value.ToString()), 0);
            dud_DemandAlg_Emergency.SelectedIndex = Math.Max(dud_DemandAlg_Emergency.Items.IndexOf(numDemandAlg_Emergency.Value.ToString()), 0);
        }

        protected override void FillLoadControlConfig()
        {
            numDemandAlg_Normal.Value = Convert.ToUInt16(dud_DemandAlg_Normal.Text);
            numDemandAlg_Emergency.Value = Convert.ToUInt16(dud_DemandAlg_Emergency.Text);
            base.FillLoadControlConfig();
        }
    }
}
