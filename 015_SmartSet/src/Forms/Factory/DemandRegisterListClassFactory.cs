/*
 * Turns XML text into a new DemandRegisterListClass whose demandRegisterList comes from
 * Global.ParseDemandRegisterXml, and both overloads build it identically.
 */
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class DemandRegisterListClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue)
        {
            DemandRegisterListClass dml = new DemandRegisterListClass();
            dml.demandRegisterList = Global.ParseDemandRegisterXml(xmlValue);
            return dml;
        }
        /// <summary>
        /// The meter is not used here; only the XML text shapes the returned list object.
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            DemandRegisterListClass dml = new DemandRegisterListClass();
            dml.demandRegisterList = Global.ParseDemandRegisterXml(xmlValue);
            return dml;
        }

        #endregion
    }
}
