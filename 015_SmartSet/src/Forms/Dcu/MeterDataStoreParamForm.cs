using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// How the concentrator stores the data it reads from its meters.
    /// </summary>
    public class MeterDataStoreParamForm : DcuParamsTabForm
    {
        public MeterDataStoreParamForm() { }

        public MeterDataStoreParamForm(DLMSOperator dlms)
            : base(dlms, true, "meter_data_store_param")
        {
        }
    }
}
