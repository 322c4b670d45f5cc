/*
 * Builds a MultiBillingProfileClass for the meter, parses the XML value as a load profile, and
 * stores that profile as the object's active profile.
 */
namespace SmartSet.Forms.Factory
{
    public class MultiBillingProfileClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            SmartSet.Forms.Read.MultiBillingProfileClass ret
                = new SmartSet.Forms.Read.MultiBillingProfileClass(meterclass);
            LoadProfileExtend lp = Global.ParseLoadProfileXml(xmlValue);
            ret.activeProfile = lp.LoadProfile;

            return ret;
        }
    }
}
