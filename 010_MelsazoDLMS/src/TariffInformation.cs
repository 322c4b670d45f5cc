using System;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Tariff name with change flags for prices, standing charge, calendar, blocks, rate labels,
    /// special days and currency; block thresholds are a string instead of a flag.
    /// </summary>
    public struct TariffInformation
    {
        public string TariffName;
        public Boolean PriceMatrixChange;
        public Boolean StandingChargeChange;
        public Boolean CalendarChange;
        public Boolean BlockConfigurationChange;
        public string BlockThresholdsChange;
        public Boolean RateLabelChange;
        public Boolean SpecialDaysChange;
        public Boolean CurrencyChange;
    }
}
