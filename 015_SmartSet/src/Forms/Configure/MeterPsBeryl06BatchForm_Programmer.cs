using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The Beryl06 meter key editor the administrator opens on one meter of the tree for the
    /// Programmer key (on-site edition). Nothing in the code shows more of it than the
    /// caller's arguments, so it is the Beryl06 key editor over that meter; the main form is kept.
    /// </summary>
    public class MeterPsBeryl06BatchForm_Programmer : MeterPsBeryl06Form
    {
        protected Form mainForm;

        public MeterPsBeryl06BatchForm_Programmer(DLMSOperator dlmsoper, Form mainform, DeviceClass device)
            : base(dlmsoper, device)
        {
            mainForm = mainform;
        }
    }
}
