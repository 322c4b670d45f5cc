/*
 * One group: id, name, description, a user level byte and a client MAC address.
 */
namespace SmartSet
{
    public struct GroupRecord
    {
        public int GroupID;
        public string GroupName;
        public string GroupDescrip;
        public byte UserLevel;
        public string ClientMacAddress;
    }
}
