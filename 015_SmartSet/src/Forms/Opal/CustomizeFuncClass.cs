using SmartSet.Forms.Configure;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// importFunctionClass starts null until assigned.
    /// </summary>
    public class CustomizeFuncClass : ICustomizeFunc
    {
        public ImportFunctionClass importFunctionClass;

        /// <summary>
        /// Null when there is no importer.
        /// </summary>
        public System.Collections.Generic.List<NodeClass> GetNodeClassList()
        {
            return importFunctionClass != null ? importFunctionClass.classList : null;
        }

        /// <summary>
        /// Null when there is no importer, so callers must handle a missing form.
        /// </summary>
        public BasicForm CreateFuncForm(BaseClass baseclass, string title, BLL.DLMSOperator dlmsoper)
        {
            return importFunctionClass != null ? importFunctionClass.CreateFuncForm(baseclass, title, dlmsoper) : null;
        }
    }
}
