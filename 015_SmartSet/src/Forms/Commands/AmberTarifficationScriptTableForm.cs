using BLL;

namespace SmartSet.Forms.Commands
{
    /// <summary>
    /// The tariffication script table (0.0.10.0.100.255): runs the chosen tariff script through
    /// the script table form.
    /// </summary>
    public class AmberTarifficationScriptTableForm : SmartSet.Forms.ClassTemplate.ScriptTableForm
    {
        public AmberTarifficationScriptTableForm(ScriptTableClass scriptTable, DLMSOperator dlmsOper)
            : base(scriptTable, dlmsOper)
        {
        }
    }
}
