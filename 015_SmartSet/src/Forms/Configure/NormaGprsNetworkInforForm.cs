using BLL;
using SmartSet.Forms.Factory;
namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The GPRS network information of a Norma meter (signal, base stations, network id), read and set through its class.
    /// </summary>
    public class NormaGprsNetworkInforForm : ReadSetFieldsForm
    {
        public NormaGprsNetworkInforForm(DLMSOperator dlmsoper, NormaGprsNetworkInforClass networkInfor)
            : base(dlmsoper, networkInfor, networkInfor.Read, networkInfor.Set)
        {
        }
    }
}
