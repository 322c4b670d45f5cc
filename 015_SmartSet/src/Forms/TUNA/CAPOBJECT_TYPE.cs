namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// The "type" of a defined capture object (CaptureObjectEx.type, from the config section's
    /// type attribute): offered for the load profile curve, the maximum demand profile, or both.
    /// </summary>
    public enum CAPOBJECT_TYPE
    {
        CURVE = 1,
        MDI = 2,
        BOTH = 3
    }
}
