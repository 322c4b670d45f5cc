using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The token the function list names, as one row of the layout form: typed and set to the meter.
    /// </summary>
    public class SetTokenForm : LayOutForm
    {
        public SetTokenForm(DataItem token, DLMSOperator dlmsoper)
            : base(ConfigItems.Items(token), dlmsoper)
        {
        }
    }
}
