namespace Melsazo.DLMS
{
    /// <summary>
    /// One row of the meter key table, as SmartSet's DBInterface.GetAllMetersFromMeterKeyTable lists
    /// them; no caller reads its members.
    /// </summary>
    public class MeterKeyModel
    {
    }
}
