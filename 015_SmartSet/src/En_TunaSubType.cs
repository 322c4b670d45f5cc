namespace SmartSet
{
    /// <summary>
    /// ts_CydelinGprs is zero, the default for an unset field.
    /// </summary>
    public enum En_TunaSubType
    {
        ts_CydelinGprs,
        ts_tuna
    }
}
