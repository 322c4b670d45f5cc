/*
 * One language entry: a LanguageType plus node, item name and item value strings.
 */
namespace Language
{
    public struct LanguageStruct
    {
        public LanguageType eLanguageType;
        public string sNode;
        public string sItem_Name;
        public string sItem_Value;
    }
}
