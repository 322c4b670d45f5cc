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
    }
}
