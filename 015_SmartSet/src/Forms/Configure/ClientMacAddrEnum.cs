namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The client addresses of the three key roles, as the key forms' radio buttons name them
    /// (reader 0x2, administrator 0x1, programmer 0x3).
    /// </summary>
    public enum ClientMacAddrEnum : byte
    {
        ADMINISTRATOR_CLIENT = 1,
        INDEPENDENT_CLIENT = 2,
        PROGRAMMER_CLIENT = 3
    }
}
