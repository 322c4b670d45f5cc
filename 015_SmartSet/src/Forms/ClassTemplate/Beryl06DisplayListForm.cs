using BLL;
using SmartSet.Forms.Camel;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Edits the Beryl06 display list. The form is the Camel display list form; reading and setting
    /// go through Beryl06DisplayListClass, whose entries carry a label with each selector.
    /// </summary>
    public class Beryl06DisplayListForm : CamelDisplayListForm
    {
        public Beryl06DisplayListForm(DLMSOperator dlmsoper, Beryl06DisplayListClass beryl06DisplayListClass)
            : base(dlmsoper, beryl06DisplayListClass)
        {
        }
    }
}
