/*
 * One check row: an integer status plus name, text, value and reason strings.
 */
namespace SmartSet.Tools
{
    public struct Struct_DcuCheckInfo
    {
        public int Status;
        public string Name;
        public string Text;
        public string Value;
        public string Reason;
    }
}
