/*
 * Two layouts, tab pages or MDI; lo_TabPage is zero and so the default.
 */
namespace SmartSet
{
    public enum LayOut
    {
        lo_TabPage,
        lo_MDI
    }
}
