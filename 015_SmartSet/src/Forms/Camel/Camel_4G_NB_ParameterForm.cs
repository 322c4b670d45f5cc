using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Camel
{
    /// <summary>
    /// The Camel 4G/NB parameter data item, read and set as one row of the layout form.
    /// </summary>
    public class Camel_4G_NB_ParameterForm : LayOutForm
    {
        public Camel_4G_NB_ParameterForm(DataItem parameter, DLMSOperator dlmsoper)
            : base(ConfigItems.Items(parameter), dlmsoper)
        {
        }
    }
}
