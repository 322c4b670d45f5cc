/*
 * Builds a RegisterMonitorClass for the meter from XML, with Global.ParseXml supplying its name,
 * threshold type and rights list.
 */
using System.Collections.Generic;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory
{
    public class RegisterMonitorClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // The defaults are needed because ref arguments must be definitely assigned before
            // ParseXml is called.
            string lsn = "";
            ushort cid = 0;
            byte attrType = 0;
            RegisterType type = RegisterType.Undefined;
            string deValue = "";
            List<RightInfo> lstRight = null;
            Global.ParseXml(xmlValue, ref lsn, ref cid, ref attrType, ref type, ref deValue, ref lstRight);
            // Only the parsed name goes to the constructor; the threshold type and rights list are
            // set on the object afterwards.
            RegisterMonitorClass rmClass = new RegisterMonitorClass(meterclass, lsn);
            rmClass.ThresholdType = type;
            rmClass.lstRight = lstRight;
            return rmClass;
        }

        #endregion
    }
}
