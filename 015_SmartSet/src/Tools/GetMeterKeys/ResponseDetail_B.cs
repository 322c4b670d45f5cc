/*
 * Response payload: global result code plus an array of getKeyBlkRes entries.
 */
namespace SmartSet.Tools.GetMeterKeys
{
    public class ResponseDetail_B
    {
        public string globalResultCode;
        public getKeyBlkRes[] getKeyBlkResList;
    }
}
