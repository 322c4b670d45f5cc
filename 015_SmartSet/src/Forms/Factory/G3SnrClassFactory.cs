/*
 * Builds a G3SnrClass from an XML description: the locals are passed by ref to Global.ParseXml,
 * and whatever XML part, class, logical name, register type and rights list they hold afterwards
 * go to the new object.
 */
using System.Collections.Generic;
using SmartSet.Common.Forms;
using SmartSet.Common;
using Melsazo.DLMS;
using SmartSet.Forms.IVY;

namespace SmartSet.Forms.Factory
{
    public class G3SnrClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            string xmlPart = "";
            ushort className = 0;
            byte logicalName = 0;
            RegisterType rgType = (RegisterType)(-1);
            string specialFunName = "";
            List<RightInfo> lstRight = null;
            Global.ParseXml(xmlValue, ref xmlPart, ref className, ref logicalName, ref rgType, ref specialFunName, ref lstRight);
            return new G3SnrClass(meterclass, xmlPart, className, logicalName, rgType) { lstRight = lstRight };
        }
    }
}
