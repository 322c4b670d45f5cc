namespace SmartSet.Forms.Configure
{
    /// <summary>How TariffForm is hosted: inside the configuration tree's panel, or as a dialog.</summary>
    public enum ShowType
    {
        st_Tab,
        st_Dialog
    }
}
