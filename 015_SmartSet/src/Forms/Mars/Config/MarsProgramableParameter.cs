using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// The meter's programmable thresholds: voltage sag and swell levels and times (the standard
    /// registers 1.0.12.31/43/35/44.0.255) and the long power failure time.
    /// </summary>
    public class MarsProgramableParameter : DataItemListForm
    {
        public MarsProgramableParameter()
        {
        }

        public MarsProgramableParameter(MeterClass meter, DLMSOperator dlms)
            : base(dlms, "Programmable parameters", new DataItem[]
            {
                new DataItem("Threshold for voltage sag", "1.0.12.31.0.255", 3, 2, RegisterType.LongUnsigned, "--"),
                new DataItem("Time threshold for voltage sag", "1.0.12.43.0.255", 3, 2, RegisterType.LongUnsigned, "--"),
                new DataItem("Threshold for voltage swell", "1.0.12.35.0.255", 3, 2, RegisterType.LongUnsigned, "--"),
                new DataItem("Time threshold for voltage swell", "1.0.12.44.0.255", 3, 2, RegisterType.LongUnsigned, "--"),
                ((MarsMeterClass)meter).marsPowerFailTime.marsPowerFailTime,
            }, true)
        {
        }
    }
}
