/*
 * Opens and closes a Windows serial port for the DLMS link through the kernel32 CreateFile and
 * CloseHandle wrappers. Connect builds the device path from the port number in CommPortParameters
 * and stores the returned handle back into those parameters. Disconnect closes that handle and
 * clears it, so CommPortParameters must be set before Connect. The Connected flag follows these
 * calls and nothing else.
 */
using System;
using Melsazo.DLMS;

namespace Melsazo.DLMS
{
    #region 物理层类
    /// <summary>
    /// 物理层应用类
    /// </summary>
    internal class PhysicalLayer
    {
        #region 物理层应用属性
        /// <summary>
        /// Set only by Connect and Disconnect; it doesn't detect a port that fails after it was
        /// opened.
        /// </summary>
        private bool connected = false;
        private CommPortParameters commPortParameters;

        /// <summary>
        /// 连接状态标志
        /// </summary>
        internal bool Connected
        {
            get { return connected; }
        }

        /// <summary>
        /// 串口通信参数
        /// </summary>
        internal CommPortParameters CommPortParameters
        {
            get { return commPortParameters; }
            set { commPortParameters = value; }
        }
        #endregion

        #region 物理层应用方法
        /// <summary>
        /// 物理层连接
        /// </summary>
        /// <returns></returns>
        internal bool Connect()
        {
            // The "\\.\" device prefix makes the path valid for any port number: PortNumber 3
            // gives "\\.\COM3", and it also works for COM10 and higher.
            IntPtr Handle = PhysicalAPI.CreatePortHandle("\\\\.\\" + "COM" + commPortParameters.PortNumber, 0xC0000000, 0, 0, 3, 0x00000080, 0);
            // CreateFile returns -1 on failure, so any other value is kept as an open handle.
            if (Handle.ToInt32() != -1)
            {
                commPortParameters.Handle = Handle;
                connected = true;
                return true;
            }
            // On failure the reason is left in the shared ClassDLMS.resMessage for the caller to
            // read.
            ClassDLMS.resMessage = "Open Serial Port Failed!";
            return false;
        }

        /// <summary>
        /// 物理层断开
        /// </summary>
        internal bool Disconnect()
        {
            try
            {
                // A zero handle means no port is open, so the flag is cleared without calling
                // CloseHandle.
                if (commPortParameters.Handle != System.IntPtr.Zero)
                {
                    PhysicalAPI.ClosePortHandle(commPortParameters.Handle);
                }
                connected = false;
                commPortParameters.Handle = IntPtr.Zero;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
    #endregion
}
