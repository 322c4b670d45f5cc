using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The Norma dongle's global settings: the one data item the function list names, read and
    /// set as a row of the layout form.
    /// </summary>
    public class NormaDongleConfForm : LayOutForm
    {
        public NormaDongleConfForm(DataItem dongleConf, DLMSOperator dlmsoper)
            : base(ConfigItems.Items(dongleConf), dlmsoper)
        {
        }
    }
}
