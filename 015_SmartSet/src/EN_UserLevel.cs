namespace SmartSet
{
    /// <summary>
    /// A user's level (UserRecord.UserLevel), which picks the client address Global.GetClientMacAddr
    /// connects with.
    /// </summary>
    public enum EN_UserLevel
    {
        PublicLevel,
        LLsLevel,
        HLsLevel,
        UpgradeFWLevel,
        English
    }
}
