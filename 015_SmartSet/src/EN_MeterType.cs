namespace SmartSet
{
    /// <summary>
    /// Values are positional; add new meter types only at the end to keep stored numbers valid.
    /// </summary>
    public enum EN_MeterType
    {
        Mt_DiB,
        Mt_India,
        Mt_Amber,
        Mt_Opal,
        Mt_TuNa,
        Mt_IvoryHK,
        Mt_DoryHK,
        Mt_Jade,
        Mt_CGI,
        Mt_Tallenor,
        Mt_Mars,
        Mt_China
    }
}
