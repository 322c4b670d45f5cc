using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads and sets a single action schedule: its script, type and execution times.
    /// </summary>
    public class OpalSingleActionForm : AmberSwitchSingleActionForm
    {
        public OpalSingleActionForm(DLMSOperator dlmsoper, SingleActionSchedule singleaction)
            : base(dlmsoper, singleaction)
        {
        }

        /// <summary>
        /// Writes the execution times (attribute 4) shown on the form, or only stores the request
        /// in the bin file when IsDoSaveToBinFile is set.
        /// </summary>
        public void SetExecTime(bool IsDoSaveToBinFile)
        {
            foreach (CommonSetPanel panel in afs)
            {
                if (panel.dataItemClass.Attribute != 4)
                    continue;
                if (IsDoSaveToBinFile)
                    panel.ReturnSetPdu();
                else
                    panel.SetOBISValue();
            }
        }
    }
}
