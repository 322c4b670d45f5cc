using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>The STRUCT4DEC editor: four numbers per item.</summary>
    public class Struct4DecForm : StructItemsForm
    {
        public Struct4DecForm()
        {
        }

        public Struct4DecForm(Struct4DecListClass list, DLMSOperator dlmsoper)
            : base(list == null ? null : list.itemList, new[] { "Value 1", "Value 2", "Value 3", "Value 4" }, dlmsoper)
        {
        }
    }
}
