using BLL;
using SmartSet.Forms.Factory;
namespace SmartSet.Forms.Cetus
{
    /// <summary>
    /// The network information of a Cetus02 meter (signal, bit error rate, IMSI, IMEI, ICCID, cell id): read only, as its class offers.
    /// </summary>
    public class Cetus02NetworkInformationForm : ReadSetFieldsForm
    {
        public Cetus02NetworkInformationForm(DLMSOperator dlmsoper, Cetus02NetworkInformationClass networkInformation)
            : base(dlmsoper, networkInformation, networkInformation.Read, null)
        {
        }
    }
}
