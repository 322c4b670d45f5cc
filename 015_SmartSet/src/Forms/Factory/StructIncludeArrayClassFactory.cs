using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Configure.HALO;
using SmartSet.Forms.Configure.NVIDIA;
using SmartSet.Forms.Configure.Rose;
using SmartSet.Forms.Configure.Alkali;
using Utilities;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Common;
using SmartSet.Forms.IP;
using SmartSet.Forms.Office;
using SmartSet.Forms.Read;
using SmartSet.Common;
using SmartSet.Forms.Crocus;
using SmartSet.Forms.Camel;
using SmartSet.Forms.BatchSetting;
using SmartSet.Forms.Velnotix;
using SmartSet.Forms.ClassTemplate.EDFA120;
using SmartSet.Forms.FamilyAndBuildings;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Returns the structure-with-array object built by Global.ParseXml_StructIncludeArrayClass.
    /// </summary>
    public class StructIncludeArrayClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ParseXml_StructIncludeArrayClass(xmlValue);
        }

        /// <summary>
        /// Same result as the overload without a meter; meterclass is not used.
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseXml_StructIncludeArrayClass(xmlValue);
        }
    }
}
