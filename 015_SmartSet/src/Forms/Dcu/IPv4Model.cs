/*
 * Loads IPv4 network settings from the IPv4Setup section of an INI file in its constructor,
 * keeping each as the raw string it reads, except the DHCP flag, which becomes a bool.
 */
using BLL;

namespace SmartSet.Forms.Dcu
{
    public class IPv4Model
    {
        public string SetIPv4ORNOT { get; set; }
        public string DLReference { get; set; }
        public string IPAddress { get; set; }
        public string SubnetMask { get; set; }
        public string GatewayIPAddress { get; set; }
        public bool UseDHCPFlag { get; set; }
        public string PrimaryDNSAddress { get; set; }
        public string SecondaryDNSAddress { get; set; }

        public IPv4Model(string Path)
        {
            IniFile ini = new IniFile(Path);
            SetIPv4ORNOT = ini.ReadString("IPv4Setup", "SetIPv4ORNOT", "");
            DLReference = ini.ReadString("IPv4Setup", "DLReference", "");
            IPAddress = ini.ReadString("IPv4Setup", "IPAddress", "");
            SubnetMask = ini.ReadString("IPv4Setup", "SubnetMask", "");
            GatewayIPAddress = ini.ReadString("IPv4Setup", "GatewayIPAddress", "");
            PrimaryDNSAddress = ini.ReadString("IPv4Setup", "PrimaryDNSAddress", "");
            SecondaryDNSAddress = ini.ReadString("IPv4Setup", "SecondaryDNSAddress", "");
            string DHCP = ini.ReadString("IPv4Setup", "UseDHCPFlag", "");
            // Only the exact string "1" turns DHCP on. Any other value, such as "true", " 1" or an
            // empty read, gives false, so the file must hold 1 literally.
            if (DHCP == "1")
            {
                UseDHCPFlag = true;
            }
            else
            {
                UseDHCPFlag = false;
            }
        }
    }
}
