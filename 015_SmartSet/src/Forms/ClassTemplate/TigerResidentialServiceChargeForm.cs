using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The residential service charge object, read and set as one row of the layout form.
    /// </summary>
    public class TigerResidentialServiceChargeForm : LayOutForm
    {
        public TigerResidentialServiceChargeForm(DLMSOperator dlmsoper, TigerResidentialServiceChargeClass serviceCharge)
            : base(ConfigItems.Of(serviceCharge, "Residential service charge", serviceCharge.ClassId, serviceCharge.AttrIndex), dlmsoper)
        {
        }
    }
}
