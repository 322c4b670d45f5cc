/*
 * Integer status codes returned by the block-transfer steps in GBTClassData and compared by
 * SendAnaRevcWindow to choose its next step.
 */
namespace Melsazo.DLMS
{
    public class GBTConst
    {
        //GBT接收状态
        public const int FST_Error = 0;     //出错
        public const int FST_Complete = 1;  //全部完成
        public const int FST_Part = 2;      //部分完成
        public const int FST_Recovery = 3;  //需要恢复
        public const int FST_Response = 4;  //仅收到响应
        public const int FST_ReAck = 5;     //仅收到部分响应或包未到齐，需继续接收
    }
}
