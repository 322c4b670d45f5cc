/*
 * Identifies an attribute by class id, logical name string, attribute id and index.
 */
namespace SmartSet.Forms.Cetus
{
    public struct Struct_Cetus02_senders_and_actions_script_object
    {
        public byte class_id;
        public string logical_name;
        public byte attribute_id;
        public byte index;
    }
}
