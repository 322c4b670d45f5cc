/*
 * Creates an MbusClientCaptureSuccessRate from the object cast to MBusClientSetupClass and the
 * operator; other types throw InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory {
    public class MbusClientCaptureSuccessRateFormFactory: FormFactory {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.ClassTemplate.MbusClientCaptureSuccessRate((MBusClientSetupClass)baseclass, dlmsoper);
        }
    }
}
