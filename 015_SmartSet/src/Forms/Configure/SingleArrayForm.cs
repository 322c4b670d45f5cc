using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One array data item, read and set as one row of the layout form.
    /// </summary>
    public class SingleArrayForm : LayOutForm
    {
        public SingleArrayForm(DLMSOperator dlmsoper, DataItem array)
            : base(ConfigItems.Items(array), dlmsoper)
        {
        }
    }
}
