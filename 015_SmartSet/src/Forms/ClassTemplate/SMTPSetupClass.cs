namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// An SMTP setup object (class 46) of the meter, by its OBIS code.
    /// </summary>
    public class SMTPSetupClass : BaseClass
    {
        public MeterClass meterClass;

        public SMTPSetupClass() { }

        public SMTPSetupClass(MeterClass meterclass, string obis)
        {
            meterClass = meterclass;
            oBis = obis;
        }
    }
}
