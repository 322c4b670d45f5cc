namespace Melsazo.DLMS
{
    /// <summary>Methods of the special days table: insert an entry, delete an entry.</summary>
    public enum Insert : byte
    {
        INSERT = 1,
        DELETE = 2
    }
}
