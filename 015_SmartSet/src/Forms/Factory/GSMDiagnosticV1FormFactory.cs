/*
 * Opens GSMDiagnosticV1Form with the DLMS operator first. The data object must be a
 * GSMDiagnosticV1Class, otherwise the cast throws.
 */
using System.Windows.Forms;
using SmartSet.Forms.Read;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建GSMDiagnosticV1Form
	/// </summary>
	public class GSMDiagnosticV1FormFactory : FormFactory
	{
        public override BasicForm ObjectCreate(BaseClass baseclass,BLL.DLMSOperator dlmsoper)
        {
			return new SmartSet.Forms.Read.GSMDiagnosticV1Form(dlmsoper, (GSMDiagnosticV1Class)baseclass);
        }
	}
}
