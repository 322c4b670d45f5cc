namespace SmartSet.Forms
{
    /// <summary>
    /// The attribute ReadInstantParam reads its registers at: REGISTER is the value attribute (2),
    /// as ReadNewInstantParam reads the same objects.
    /// </summary>
    public enum DlmsInterfaceClasses
    {
        REGISTER = 2
    }
}
