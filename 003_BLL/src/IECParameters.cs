namespace BLL
{
    /// <summary>
    /// IEC opening settings of the link; the program sets them on the engine's IEC parameters.
    /// </summary>
    public class IECParameters : ParamsBase
    {
        public IECParameters(ClassDLMS dlms)
            : base(dlms)
        {
        }
    }
}
