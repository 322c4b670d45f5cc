using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.IVY
{
    /// <summary>
    /// The voltage, current and power-factor angle object of a meter, as its function list describes it: one data item at the given (hex) OBIS code,
    /// class, attribute and type.
    /// </summary>
    public class VolCurPFAngleClass : BaseClass
    {
        public MeterClass meterClass;
        public DataItem dataItem;

        public VolCurPFAngleClass() { }

        public VolCurPFAngleClass(MeterClass meterclass, string obis, ushort classid, byte attr, RegisterType type)
        {
            meterClass = meterclass;
            oBis = obis;
            dataItem = new DataItem("Voltage, current and PF angle", SmartSet.Common.Common.Hex2OBISCode(obis), classid, attr, type);
        }
    }
}
