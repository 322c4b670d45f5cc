/*
 * An identifier string paired with its description text.
 */
namespace SmartSet.Forms.Configure
{
    public struct AKUPPDisplayItem
    {
        public string ID;
        public string Description;
    }
}
