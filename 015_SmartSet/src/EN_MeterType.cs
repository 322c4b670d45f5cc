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
        Mt_China,
        Mt_Melsazo,
        Mt_Sapphire,
        Mt_FL01,
        Mt_Saturn2,
        Mt_Opal_st_binding,
        Mt_Max,
        Mt_Beyond,
        Mt_Commercial,
        // No file names a type for these six; they exist so that the start can open their main forms.
        Mt_Cydelin04Gprs,
        Mt_SYLETIA1004,
        Mt_Cydelin05,
        Mt_Pakistan,
        Mt_CetusTool,
        Mt_CetusToolEx
    }
}
