using BLL;
using SmartSet.Forms.Factory;
namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The GPRS configuration object of a Norma meter (operation mode and flags), read and set through its class.
    /// </summary>
    public class NormaGprsConfigurationObjectForm : ReadSetFieldsForm
    {
        public NormaGprsConfigurationObjectForm(DLMSOperator dlmsoper, NormaGprsConfigurationObjectClass configuration)
            : base(dlmsoper, configuration, configuration.Read, configuration.Set)
        {
        }
    }
}
