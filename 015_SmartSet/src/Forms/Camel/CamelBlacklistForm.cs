using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Camel
{
    /// <summary>
    /// The Camel blacklist data item, read and set as one row of the layout form.
    /// </summary>
    public class CamelBlacklistForm : LayOutForm
    {
        public CamelBlacklistForm(DataItem blacklist, DLMSOperator dlmsoper)
            : base(ConfigItems.Items(blacklist), dlmsoper)
        {
        }
    }
}
