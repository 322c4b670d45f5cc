/*
 * GetNodeClassList supplies NodeClass entries; CreateFuncForm builds a BasicForm from a BaseClass,
 * a title and a DLMSOperator.
 */
using System.Collections.Generic;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    public interface ICustomizeFunc
    {
        List<NodeClass> GetNodeClassList();

        BasicForm CreateFuncForm(BaseClass baseclass, string title, BLL.DLMSOperator dlmsoper);
    }
}
