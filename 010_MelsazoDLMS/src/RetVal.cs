namespace Melsazo.DLMS
{
    /// <summary>
    /// Result of ReadValueNormal and ReadValueWithList: 0 when the request was answered.
    /// </summary>
    public enum RetVal
    {
        Success = 0,
    }
}
