using Melsazo.DLMS.Layer.PhysicalLayer;

namespace Melsazo.DLMS.Layer.ProtocolLayer
{
    /// <summary>
    /// 网络层协议类，提供网络层协议的基本操作方法
    /// </summary>
    public class NetWorkProtocol : IProtocolProvider
    {
        private IPhyLayerProvider _PhyLayerObj;

        /// <summary>
        /// 初始化Network协议对象
        /// </summary>
        /// <param name="phyLayerObj">物理层通信对象</param>
        public NetWorkProtocol(IPhyLayerProvider phyLayerObj)
        {
            _PhyLayerObj = phyLayerObj;
        }

        /// <summary>
        /// 重载接口方法：关闭Network底层连接
        /// </summary>
        public override void DL_ABORT()
        {
            _PhyLayerObj.PH_ABORT();
        }

        /// <summary>
        /// 重载接口方法：建立Network通信
        /// </summary>
        public override bool DL_CONNECT()
        {
            // 通信建立
            return _PhyLayerObj.PH_CONNECT();
        }

        /// <summary>
        /// 重载接口方法：发送数据报文给通信设备
        /// </summary>
        /// <param name="sentData">发给通信设备的I帧数据</param>
        /// <param name="recvData">通信设备返回的数据</param>
        /// <returns>是否发送成功</returns>
        public override bool DL_DATA(byte[] sentData, out byte[] recvData)
        {
            return _PhyLayerObj.PH_DATA(sentData, out recvData) != 0;
        }

        protected override void Dispose(bool disposing)
        {
            _PhyLayerObj.Dispose();
        }
    }
}
