/*
 * Produces a batch-execute object by passing the XML to Global.ParseBatchExecuteXmlClass and
 * returning its result; the meter class is not passed on.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;
using SmartSet.Common;

namespace SmartSet.Forms.Factory
{
    public class BatchExecuteXmlClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseBatchExecuteXmlClass(xmlValue);
        }
    }
}
