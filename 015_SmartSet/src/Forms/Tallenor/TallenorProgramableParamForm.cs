using System.Collections.Generic;
using System.Reflection;
using BLL;
using SmartSet.Forms.Read;
using SmartSet.Forms.Tallenor.ClassLib;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The meter's programmable parameters (thresholds, persistence times, display and pulse
    /// settings ...): the public items of its parameter object, read and written one by one.
    /// </summary>
    public class TallenorProgramableParamForm : DataItemListForm
    {
        public TallenorProgramableParamForm()
        {
        }

        public TallenorProgramableParamForm(DLMSOperator dlms, MeterClass meter)
            : base(dlms, "Programmable parameters", ProgrammableItems(((TallenorMeterClass)meter).tallenorMeterParameter), true)
        {
        }

        private static IEnumerable<DataItem> ProgrammableItems(TallenorMeterParameter parameters)
        {
            foreach (FieldInfo f in typeof(TallenorMeterParameter).GetFields())
            {
                if (f.FieldType == typeof(DataItem))
                    yield return (DataItem)f.GetValue(parameters);
            }
        }
    }
}
