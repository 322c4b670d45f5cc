
/*
 * Ignores the XML text entirely and hands back the very meter object it was given.
 */
namespace SmartSet.Forms.Factory
{
    public class MeterClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return meterclass;
        }

        #endregion
    }
}
