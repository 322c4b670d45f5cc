using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>The STRUCT2STRING editor: two strings per item, headed by the first item's hints.</summary>
    public class Struct2StringForm : StructItemsForm
    {
        public Struct2StringForm()
        {
        }

        public Struct2StringForm(Struct2StringListClass list, DLMSOperator dlmsoper)
            : base(list == null ? null : list.itemList, Headers(list), dlmsoper)
        {
        }

        private static string[] Headers(Struct2StringListClass list)
        {
            if (list == null || list.itemList.Count == 0)
                return new[] { "Value 1", "Value 2" };
            return new[] { list.itemList[0].hint1, list.itemList[0].hint2 };
        }
    }
}
