/*
 * A script target: a script object reference plus a 16-bit script selector.
 */
namespace SmartSet.Forms.Cetus
{
    public struct Struct_Cetus02_senders_and_actions_script
    {
        public Struct_Cetus02_senders_and_actions_script_object script_logical_name;
        public ushort script_selector;
    }
}
