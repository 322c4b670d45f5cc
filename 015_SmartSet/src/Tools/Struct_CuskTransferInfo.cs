
/*
 * Holds one address's transfer outcome, its detail text, its transfer objects and a block-status
 * string that starts empty.
 */
namespace SmartSet.Tools
{
    public class Struct_CuskTransferInfo
    {
        public string Addr;
        public Enum_DataModelCheckResult TransferResult;
        public string ResultDetail;
        public LoraOneTransferClass loraOneTransferClass;
        public string ImageTransferredBlocksStatus = "";
    }
}
