using Melsazo.DLMS;

namespace SmartSet
{
    /// <summary>
    /// Edits one entry of a concentrator's meter table (add and modify in the archive forms).
    /// </summary>
    public class NewMeterParameterForm : StructFieldsForm<MeterParamEntry>
    {
    }
}
