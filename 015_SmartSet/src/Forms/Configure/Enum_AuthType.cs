namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The key a node of the key tree stands for (its Tag); the numbers are those the tree's
    /// nodes carry (HLS secret 2, KEK 0, EKey 3, AKey 4 in AmberMeterPsForm).
    /// </summary>
    public enum Enum_AuthType
    {
        KEK = 0,
        LLS = 1,
        HLS = 2,
        EKey = 3,
        AKey = 4
    }
}
