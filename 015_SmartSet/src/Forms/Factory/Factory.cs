using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Builds a function's data object from its XMLFunctionLists element; ImportFunctionClass
    /// creates the subclass by the name classDictionary gives for the element's type.
    /// </summary>
    public abstract class ClassFactory
    {
        public virtual BaseClass ObjectCreate(string xmlValue)
        {
            return ObjectCreate(xmlValue, null);
        }

        public abstract BaseClass ObjectCreate(string xmlValue, MeterClass meterclass);
    }

    /// <summary>
    /// Builds a function's form over its data object; ImportFunctionClass.CreateFuncForm creates
    /// the subclass by the name formDictionary gives for the menu entry.
    /// </summary>
    public abstract class FormFactory
    {
        public abstract BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper);
    }
}
