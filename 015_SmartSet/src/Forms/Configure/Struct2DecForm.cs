using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>The STRUCT2DEC editor: two numbers per item.</summary>
    public class Struct2DecForm : StructItemsForm
    {
        public Struct2DecForm()
        {
        }

        public Struct2DecForm(Struct2DecListClass list, DLMSOperator dlmsoper)
            : base(list == null ? null : list.itemList, new[] { "Value 1", "Value 2" }, dlmsoper)
        {
        }
    }
}
