using DataExchange_PC;

namespace SmartSet.Forms.SYLETIA1004
{
    /// <summary>
    /// The hand-held unit download of the SYLETIA1004 main form.
    /// </summary>
    public class SYLETIA1004ConfigureHHUForm : SmartSet.DownloadReadToHHUForm
    {
        public SYLETIA1004ConfigureHHUForm(XMLConfig xmlconfig, PC_ConfigManager pcconfigmanager, MeterDataManager meterdatamanager)
            : base(xmlconfig, pcconfigmanager, meterdatamanager)
        {
        }
    }
}
