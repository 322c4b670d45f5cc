using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Prepares the handheld unit download of the meter's settings: the meter, the settings that
    /// the PC keeps for the handheld unit and its meter data.
    /// </summary>
    public class DownloadForm : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;
        protected MeterClass meter;
        protected DataExchange_PC.PC_ConfigManager pcConfigManager;
        protected XMLConfig treeConfig;
        protected DataExchange_PC.MeterDataManager meterDataManager;

        public DownloadForm()
        {
        }

        public DownloadForm(DLMSOperator dlmsoper, MeterClass _meter, DataExchange_PC.PC_ConfigManager pcconfigmanager,
            XMLConfig treeconfig, DataExchange_PC.MeterDataManager meterdatamanager)
        {
            dlmsOper = dlmsoper;
            meter = _meter;
            pcConfigManager = pcconfigmanager;
            treeConfig = treeconfig;
            meterDataManager = meterdatamanager;
        }
    }
}
