/*
 * Reads ping, SNTP, wake-up phone number and peer-DNS settings from the ListenPort section of an
 * INI file in the constructor, keeping every value as an unparsed string.
 */
using BLL;

namespace SmartSet.Forms.Dcu
{
    public class ListenPortModel
    {
        public string PingIPAddress { get; set; } 
        public string PingTimeOut { get; set; }
        public string SNTPIPAddress { get; set; }
        public string SNTPTimeOut { get; set; }
        public string WakeUpPhoneNumber { get; set; }
        public string UserPeerDns { get; set; }
        public ListenPortModel(string Path)
        {
            IniFile ini = new IniFile(Path);
            PingIPAddress = ini.ReadString("ListenPort", "PINGSERVERADDRESS", "");
            // Timeouts stay strings here, so callers must parse them and handle non-numeric or
            // missing text themselves.
            PingTimeOut = ini.ReadString("ListenPort", "PINGTIMEOUT", "");
            SNTPIPAddress = ini.ReadString("ListenPort", "SNTPSERVERADDRESS", "");
            SNTPTimeOut = ini.ReadString("ListenPort", "SNTPTIMEOUT", "");
            WakeUpPhoneNumber = ini.ReadString("ListenPort", "WAKEUPPHONENUMBER", "");
            UserPeerDns = ini.ReadString("ListenPort", "USERPEERDNS", "");
        }
    }
}
