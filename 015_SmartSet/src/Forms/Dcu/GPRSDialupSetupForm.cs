using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// PPP dial-up setup (class 44) of the concentrator's master or slave GPRS module: "master" is
    /// instance 0.0.25.3.0.255, "slave" 0.1.25.3.0.255.
    /// </summary>
    public class GPRSDialupSetupForm : DcuParamsTabForm
    {
        public GPRSDialupSetupForm() { }

        public GPRSDialupSetupForm(DLMSOperator dlms, string module)
            : base(dlms, true, Items(module == "slave" ? "0.1.25.3.0.255" : "0.0.25.3.0.255"))
        {
            tabPage1.Text = "GPRS dial-up (" + module + ")";
        }

        private static string[] Items(string obis)
        {
            return new string[] { "44:" + obis + ":2 PHY reference", "44:" + obis + ":3 LCP options", "44:" + obis + ":4 IPCP options", "44:" + obis + ":5 PPP authentication" };
        }
    }
}
