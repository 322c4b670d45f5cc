/*
 * Supplies a ClassFactory subclass whose meter-class overload returns null to the caller instead
 * of an object.
 */
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Camel;

namespace SmartSet.Forms.Factory
{
    public class OctopusPowerQualityFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return null;
        }
    }
}
