/*
 * An integer value paired with its description text.
 */
namespace SmartSet
{
    public struct OptionValueInfo
    {
        public int Value;
        public string Desc;
    }
}
