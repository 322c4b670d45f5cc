/*
 * Builds a VolCurPFAngleClass from an XML description: Global.ParseXml receives the locals by ref,
 * and the XML part, class, logical name and register type they hold after the call go to the
 * constructor, with the rights list set on lstRight.
 */
using System.Collections.Generic;
using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.Forms.Read;
using Melsazo.DLMS;
using SmartSet.Forms.IVY;

namespace SmartSet.Forms.Factory
{
    public class VolCurPFAngleClassFactory : ClassFactory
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
            return new VolCurPFAngleClass(meterclass, xmlPart, className, logicalName, rgType) { lstRight = lstRight };
        }
    }
}
