/*
 * Builds an ExtendedRegisterListClass whose extendedRegisterList is filled from the XML by
 * Global.ParseExtendedRegisterXml.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Camel;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class ExtendedRegisterListClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // The instance is created empty and the parsed list is assigned afterwards, so the
            // container takes whatever the parser returns.
            ExtendedRegisterListClass extendedList = new ExtendedRegisterListClass();
            (extendedList as ExtendedRegisterListClass).extendedRegisterList = (Global.ParseExtendedRegisterXml(xmlValue));
            return extendedList;
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // Same steps as the XML-only overload, so the same XML gives the same list whichever
            // overload is called.
            ExtendedRegisterListClass extendedList = new ExtendedRegisterListClass();
            (extendedList as ExtendedRegisterListClass).extendedRegisterList = (Global.ParseExtendedRegisterXml(xmlValue));
            return extendedList;
        }
    }
}
