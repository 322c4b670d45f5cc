using System.Drawing;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// The cumulative demand of Tuna meters, per tariff: active (|+A|+|-A|, 1.0.15.2.x) and apparent
    /// (1.0.9.2.x), read through TunaCumDemandClass into the energy form's grid.
    /// </summary>
    public class TunaDemandCumForm : TunaEnergyCumForm
    {
        public TunaDemandCumForm(BLL.DLMSOperator dlms, MeterClass meter)
            : base(dlms, meter)
        {
            tabPage1.Text = "Cumulative demand";
        }

        protected override DemandAccmulation GetFillClass()
        {
            return new TunaCumDemandClass(dlmsOper);
        }

        protected override void FillListView()
        {
            if (meterClass == null)
                return;
            lvEnergyParamers.Items.Clear();
            Global.FillListViewItem(lvEnergyParamers, "Active Demand(|+A|+|-A|)", Color.White);
            Global.FillListViewItem(lvEnergyParamers, "Apparent Demand", Color.LightYellow);
        }
    }
}
