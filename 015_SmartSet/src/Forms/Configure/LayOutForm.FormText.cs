namespace SmartSet.Forms.Configure
{
    public partial class LayOutForm
    {
        /// <summary>
        /// Title of the page, given by the window that opens it for one of several objects of the
        /// same class (e.g. the concentrator's GPRS, Eth0 and Eth1 IPv4 setups).
        /// </summary>
        public string FormText
        {
            set { Text = value; }
        }
    }
}
