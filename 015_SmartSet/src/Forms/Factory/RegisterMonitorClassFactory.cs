using System.Collections.Generic;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory
{
    public class RegisterMonitorClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        /// <summary>
        /// Only the name, register type and rights from the parse are used; the register type
        /// becomes the threshold type.
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            string lsn;
            ushort cid;
            byte attrType;
            RegisterType type;
            string deValue;
            List<RightInfo> lstRight;
            Global.ParseXml(xmlValue, out lsn, out cid, out attrType, out type, out deValue, out lstRight);
            RegisterMonitorClass rmClass = new RegisterMonitorClass(meterclass, lsn);
            rmClass.ThresholdType = type;
            rmClass.lstRight = lstRight;
            return rmClass;
        }

        #endregion
    }
}
