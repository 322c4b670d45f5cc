namespace Melsazo.Common
{
    /// <summary>
    /// Ids under which a right list names the functions of a form: for the modem configuration
    /// object (class 27) they are its attribute ids.
    /// </summary>
    public static class FuncID
    {
        public const int ModemCOnfig_ReadSet_CommSpeed = 2;
        public const int ModemCOnfig_ReadSet_InitializationString = 3;
        public const int ModemCOnfig_ReadSet_ModemProfile = 4;
    }
}
