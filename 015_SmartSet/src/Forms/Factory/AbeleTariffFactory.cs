/*
 * Returns null for every input, ignoring both the XML value and the meter class.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Abele表套率特殊场景下的工程
    /// </summary>
    public class AbeleTariffFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return null;
        }
    }
}
