/*
 * Opens the Amber CDMA diagnostic form. The data object must be the CDMADiagnosticClass from the
 * Amber configure namespace, or the cast throws.
 */
using System.Windows.Forms;
using SmartSet.Common.Forms;
using Amber = SmartSet.Forms.Read.Amber;
using ConfAmber = SmartSet.Forms.Configure.Amber;            

namespace SmartSet.Forms.Factory
{
    public class CDMADiagnosticFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new Amber.CDMADiagnosticForm(dlmsoper, (ConfAmber.CDMADiagnosticClass)baseclass);
        }
    }
}
