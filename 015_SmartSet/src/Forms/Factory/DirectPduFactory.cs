/*
 * Returns null for every XML value and meter class, so no data object is built.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 直接发送Pdu
    /// </summary>
    public class DirectPduFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return null;
        }
    }
}
