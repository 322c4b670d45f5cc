using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// One profile generic object of a get-with-list request (Class7GetWithListPanel): its OBIS
    /// code, which of attributes 1 to 8 to request and how many that is, and the buffer's access
    /// selection (a time range or an entry range).
    /// </summary>
    public struct StructClass7GetWithList
    {
        public string obisHex;
        public string Description;
        public int iCheckNum;
        public bool bAttr1_logical_name;
        public bool bAttr2_buffer;
        public bool bAttr3_capture_objects;
        public bool bAttr4_capture_period;
        public bool bAttr5_sort_method;
        public bool bAttr6_sort_object;
        public bool bAttr7_entries_in_use;
        public bool bAttr8_profile_entries;
        public bool bAccessByTime;
        public CustomDateTime dtfrom;
        public CustomDateTime dtto;
        public EntryDescriptor entry;
    }
}
