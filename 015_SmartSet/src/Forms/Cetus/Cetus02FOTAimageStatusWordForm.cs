using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Cetus
{
    /// <summary>
    /// The Cetus02 FOTA image status word, read as one row of the layout form.
    /// </summary>
    public class Cetus02FOTAimageStatusWordForm : LayOutForm
    {
        public Cetus02FOTAimageStatusWordForm(DataItem statusWord, DLMSOperator dlmsoper)
            : base(ConfigItems.Items(statusWord), dlmsoper)
        {
        }
    }
}
