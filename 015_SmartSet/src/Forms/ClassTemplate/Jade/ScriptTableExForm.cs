using BLL;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// The script table of the Jade meters: its scripts listed, and the chosen one executed.
    /// </summary>
    public class ScriptTableExForm : ScriptTableForm
    {
        public ScriptTableExForm(ScriptTableClass ScriptTable, DLMSOperator DlmsOper)
            : base(ScriptTable, DlmsOper)
        {
        }
    }
}
