/*
 * Creates an UnbalanceLoadDetectionClass for the meter from the name, class id, attribute type and
 * register type that Global.ParseXml reads out of the XML text.
 */
using Melsazo.DLMS;

namespace SmartSet.Forms.Factory
{
    public class UnbalanceLoadDetectionClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // These locals are initialised because C# requires ref arguments to be definitely
            // assigned before the call.
            string lsn = "";
            ushort cid = 0;
            byte attrType = 0;
            RegisterType type = RegisterType.Undefined;
            Global.ParseXml(xmlValue, ref lsn, ref cid, ref attrType, ref type);
            return new SmartSet.Forms.FID2.UnbalanceLoadDetectionClass(meterclass, lsn, cid, attrType, type);
        }

        #endregion
    }
}
