using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.IVY
{
    /// <summary>
    /// The G3 PLC signal-to-noise ratio object of a meter, as its function list describes it: one data item at the given (hex) OBIS code,
    /// class, attribute and type.
    /// </summary>
    public class G3SnrClass : BaseClass
    {
        public MeterClass meterClass;
        public DataItem dataItem;

        public G3SnrClass() { }

        public G3SnrClass(MeterClass meterclass, string obis, ushort classid, byte attr, RegisterType type)
        {
            meterClass = meterclass;
            oBis = obis;
            dataItem = new DataItem("G3 SNR", SmartSet.Common.Common.Hex2OBISCode(obis), classid, attr, type);
        }
    }
}
