/*
 * One user: id, name, description, level byte, UserPass string, group id, super flag and client
 * MAC address.
 */
namespace SmartSet
{
    public struct UserRecord
    {
        public int UserID;
        public string UserName;
        public string UserDescrip;
        public byte UserLevel;
        public string UserPass;
        public int GroupID;
        public bool IsSuper;
        public string ClientMacAddress;
    }
}
