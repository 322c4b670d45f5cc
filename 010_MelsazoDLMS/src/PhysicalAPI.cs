using System;
using System.Runtime.InteropServices;
using System.Net.Sockets;

namespace Melsazo.DLMS
{
    /// <summary>
    /// 通信API
    /// </summary>
    internal class PhysicalAPI
    {
        #region 串口通信API
        /// <summary>
        /// 通信句柄创建
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DesiredAccess"></param>
        /// <param name="ShareMode"></param>
        /// <param name="NotUse"></param>
        /// <param name="CreationDisposition"></param>
        /// <param name="FlagsAndAttributes"></param>
        /// <param name="Tmp"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", EntryPoint = "CreateFile")]
        internal static extern IntPtr CreatePortHandle(string FileName,
                                                    uint DesiredAccess,
                                                    uint ShareMode,
                                                    int NotUse,
                                                    uint CreationDisposition,
                                                    uint FlagsAndAttributes,
                                                    int Tmp);
        /// <summary>
        /// 关闭句柄
        /// </summary>
        /// <param name="Handle"></param>
        /// <returns></returns>
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", CharSet = CharSet.Auto)]
        internal static extern bool ClosePortHandle(IntPtr Handle);
        #endregion

    }
}
