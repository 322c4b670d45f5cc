/*
 * Creates an AmberStatusWordClass from the meter and an XMLConfig over the executable's .config
 * file, after calling meterclass.CreateBasicStatusInstance; xmlValue is not read.
 */
using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.Forms.Read;
using System.Windows.Forms;

namespace SmartSet.Forms.Factory
{
    public class AmberStatusWordClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            XMLConfig xmlconf = new XMLConfig(Application.ExecutablePath + ".config"); 
            meterclass.CreateBasicStatusInstance();
            return new SmartSet.Forms.Read.AmberStatusWordClass(meterclass, xmlconf);
        }
    }
}
