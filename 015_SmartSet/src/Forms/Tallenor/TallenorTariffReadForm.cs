using BLL;
using SmartSet.Forms.Tallenor.ClassLib;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The tariff window for reading only: Set is hidden.
    /// </summary>
    public class TallenorTariffReadForm : TallenorTariffForm
    {
        public TallenorTariffReadForm()
        {
        }

        public TallenorTariffReadForm(TallenorTariffClass tallenorTariff, DLMSOperator dlms)
            : base(tallenorTariff, dlms)
        {
            this.Load += delegate { btn_Set.Visible = false; };
        }
    }
}
