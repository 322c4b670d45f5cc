using System;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The demand threshold lists stand in for the number boxes: a read shows the thresholds in
    /// them, a set takes them from them (up to 65535, as the record's 16-bit fields hold).
    /// </summary>
    public partial class DiBPPCTLoadControlForm
    {
        protected override void OnLoad(EventArgs e)
        {
            numDemandAlg_Normal.Visible = numDemandAlg_Emergency.Visible = false;
            base.OnLoad(e);
        }

        protected override void ShowLoadControlConfig()
        {
            numDemandAlg_Normal.Maximum = numDemandAlg_Emergency.Maximum = ushort.MaxValue;
            base.ShowLoadControlConfig();
            dud_DemandAlg_Normal.SelectedIndex = Math.Max(dud_DemandAlg_Normal.Items.IndexOf(numDemandAlg_Normal.Value.ToString()), 0);
            dud_DemandAlg_Emergency.SelectedIndex = Math.Max(dud_DemandAlg_Emergency.Items.IndexOf(numDemandAlg_Emergency.Value.ToString()), 0);
        }

        protected override void FillLoadControlConfig()
        {
            numDemandAlg_Normal.Maximum = numDemandAlg_Emergency.Maximum = ushort.MaxValue;
            numDemandAlg_Normal.Value = Convert.ToUInt16(dud_DemandAlg_Normal.Text);
            numDemandAlg_Emergency.Value = Convert.ToUInt16(dud_DemandAlg_Emergency.Text);
            base.FillLoadControlConfig();
        }
    }
}
