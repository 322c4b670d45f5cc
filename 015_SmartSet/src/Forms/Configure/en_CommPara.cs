namespace SmartSet.Forms.Configure
{
    /// <summary>The limiter's attributes (interface class 71), by number, as its access rights name them.</summary>
    public enum en_CommPara
    {
        CP_MonitoredValue = 2,
        CP_ThresholdActive = 3,
        CP_ThresholdNormal = 4,
        CP_ThresholdEmergency = 5,
        CP_MinOverThresholdDuration = 6,
        CP_MinUnderThresholdDuration = 7,
        CP_EmergencyProfile = 8,
        CP_EmergencyProfileGroupIDList = 9,
        CP_EmergencyProfileActive = 10,
        CP_Actions = 11
    }
}
