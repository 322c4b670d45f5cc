/*
 * Builds a ScriptTableClass from XML: Global.ParseXml splits the text into a name, register type,
 * parsed default value and rights list, which feed the constructor and lstRight.
 */
using System.Collections.Generic;
using Melsazo.DLMS;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.Factory
{
    public class ScriptTableClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue)
        {
            string lsn;
            ushort cid;
            byte attrType;
            RegisterType type;
            SmartSet.Forms.Opal.IParse deValue;
            List<RightInfo> lstRight;
            // Out parameters let these locals stay unassigned, since ParseXml must assign each one
            // before it returns.
            Global.ParseXml(xmlValue, out lsn, out cid, out attrType, out type, out deValue, out lstRight);
            // This overload has no meter, so null goes in the meter position of the constructor.
            ScriptTableClass stclass = new ScriptTableClass(null, lsn, type, deValue);
            stclass.lstRight = lstRight;
            return stclass;
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            string lsn;
            ushort cid;
            byte attrType;
            RegisterType type;
            SmartSet.Forms.Opal.IParse deValue;
            List<RightInfo> lstRight;
            Global.ParseXml(xmlValue, out lsn, out cid, out attrType, out type, out deValue, out lstRight);
            // Same steps as the XML-only overload, except the given meter is passed to the
            // constructor.
            ScriptTableClass stclass = new ScriptTableClass(meterclass, lsn, type, deValue);
            stclass.lstRight = lstRight;
            return stclass;
        }
        #endregion
    }
}
