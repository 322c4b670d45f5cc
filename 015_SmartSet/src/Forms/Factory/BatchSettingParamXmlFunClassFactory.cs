/*
 * Produces a batch setting-parameter object through Global.ParseBatchSettingParamXmlFunClass,
 * which receives both the XML and the meter class.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;
using SmartSet.Common;

namespace SmartSet.Forms.Factory
{
    public class BatchSettingParamXmlFunClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseBatchSettingParamXmlFunClass(xmlValue, meterclass);
        }
    }
}
