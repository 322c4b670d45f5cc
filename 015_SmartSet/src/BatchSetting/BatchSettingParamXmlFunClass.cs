/*
 * Holds the state for one batch parameter setting: two XML file paths, six on/off flags that all
 * start true, and a meter that only the second constructor sets.
 */
namespace SmartSet.BatchSetting
{

    /// <summary>
    /// 批量设置参数XMLCLASS类
    /// </summary>
    public class BatchSettingParamXmlFunClass : BaseClass
    {
        private MeterClass meter;

        /// <summary>
        /// Read from Global when the instance is created, so later changes to Global don't reach
        /// this object.
        /// </summary>
        public string xmlFunFileName = Global.XMLFunctionListsFilePath;

        /// <summary>
        /// Stays empty until the caller assigns it.
        /// </summary>
        public string xmlImportFileName = "";

        public bool IsVisibleRead = true;

        public bool IsVisibleSet = true;

        public bool IsVisibleExport = true;

        public bool IsVisibleImport = true;

        public bool IsReadShow = true;

        public bool IsReadExport = true;

        public BatchSettingParamXmlFunClass()
        {

        }

        /// <summary>
        /// The parameterless constructor leaves meter null.
        /// </summary>
        public BatchSettingParamXmlFunClass(MeterClass _meter)
        {
            this.meter = _meter;
        }
    }
}
