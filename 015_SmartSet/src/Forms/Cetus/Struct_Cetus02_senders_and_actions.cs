/*
 * Pairs a caller_id string with an executed_script naming a script object and selector.
 */
namespace SmartSet.Forms.Cetus
{
    public struct Struct_Cetus02_senders_and_actions
    {
        public string caller_id;
        public Struct_Cetus02_senders_and_actions_script executed_script;
    }
}
