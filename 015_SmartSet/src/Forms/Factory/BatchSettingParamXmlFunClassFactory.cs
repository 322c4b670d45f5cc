using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Configure.Alkali;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Common;
using SmartSet.Forms.Office;
using SmartSet.Forms.Read;
using SmartSet.Common;
using SmartSet.Utilities;
using SmartSet.Forms.BatchSetting;

namespace SmartSet.Forms.Factory
{
    public class BatchSettingParamXmlFunClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // The parsing receives the meter type, so the same XML can give different results for
            // different meters.
            return Global.ParseBatchSettingParamXmlFunClass(xmlValue, meterclass);
        }
    }
}
