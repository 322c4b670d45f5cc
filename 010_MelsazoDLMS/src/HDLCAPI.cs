/*
 * Declares the native interface of HDLC.dll: error codes, parameter structures laid out to match
 * the native side, and its entry points. Most calls take the TKFHDLCInstanceParameters struct by
 * reference together with a THDLCErrorInfo passed by reference. Data coming back are reached
 * through IntPtr values, which KFHDLC_BufferData and KFHDLC_BufferSize turn into a pointer and a
 * byte count, as ParseGBTData does.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Melsazo.DLMS
{
    internal class HDLCAPI
    {
        internal const int HDLC_NO_ERROR = 0;
        internal const int HDLC_COMM_ERROR = 1;
        internal const int HDLC_IEC_ERROR = 2;
        internal const int HDLC_HDLC_ERROR = 3;
        internal const int HDLC_OTHER_ERROR = 4;

        /// <summary>
        /// The Unicode layout makes ErrorMessage an inline buffer of 256 UTF-16 characters, 512
        /// bytes including the terminating NUL, so at most 255 characters come back.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct THDLCErrorInfo
        {
            internal int ErrorKind;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            internal string ErrorMessage;
        }

        /// <summary>
        /// With no StructLayout attribute the struct still uses sequential layout, the C# default,
        /// so field order here is the native order; HCom is pointer-sized, so the struct size
        /// differs between 32- and 64-bit processes.
        /// </summary>
        internal struct TCommPortParameters
        {
            internal int Echoing;
            internal System.IntPtr HCom;
        }

        /// <summary>
        /// Field order must match the native structure. The three callback fields are raw pointers,
        /// so any delegate turned into one must be kept alive by the caller while native code may
        /// call it. PollingThreadTerminate marshals as a 4-byte Win32 BOOL, the default for bool
        /// fields.
        /// </summary>
        internal struct THDLCParameters
        {
            internal ushort ClientMACAddress;
            internal int ServerAddressSize;
            internal ushort ServerUpperMACAddressValue;
            internal ushort ServerLowerMACAddressValue;
            internal int ResponseTimeout;
            internal int InterFrameTimeOut;
            internal int InactivityTimeout;
            internal int DiscToNDMTimeout;
            internal int Baud;
            internal int Parity;
            internal int OpeningUsesIEC;
            internal System.IntPtr SentStringCallBack;
            internal System.IntPtr ReceivedStringCallBack;
            internal System.IntPtr StateChangedCallBack;
            internal bool PollingThreadTerminate;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct TIECParameters
        {
            internal int OpeningBaud;
            internal int MaxBaud;
            internal int SwapBaudDelay;
            /// <summary>
            /// ModeEDeviceAddress is an inline buffer of 64 UTF-16 characters, so an address longer
            /// than 63 characters is cut off when marshalled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            internal string ModeEDeviceAddress;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct TKFHDLCInstanceParameters
        {
            /// <summary>
            /// The three parameter structures are embedded by value, followed by three pointers.
            /// Since the struct goes by ref to the instance calls, native code can write these
            /// pointer fields, and they carry over only if the same struct variable is reused.
            /// </summary>
            internal HDLCAPI.THDLCParameters HDLCParameters;
            internal HDLCAPI.TIECParameters IECParameters;
            internal HDLCAPI.TCommPortParameters CommPortParameters;
            internal System.IntPtr HDLCObject;
            internal System.IntPtr IECObject;
            internal System.IntPtr CommPortObject;
        }

        /// <summary>
        /// No CallingConvention is given, so the platform default, StdCall on 32-bit Windows,
        /// applies to every import here.
        /// </summary>
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_CreateInstance")]
        internal static extern void KFHDLC_CreateInstance(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters hParam);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_DestroyInstance")]
        internal static extern void KFHDLC_DestroyInstance(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters hParam);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_Connect")]
        internal static extern void KFHDLC_Connect(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters hParam, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo hErrInfo);

        /// <summary>
        /// bResetSSN is a C# optional parameter, so omitting it passes true; a bool parameter
        /// marshals as a 4-byte Win32 BOOL.
        /// </summary>
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_PreConnect")]
        internal static extern void KFHDLC_PreConnect(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters hParam, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo hErrInfo, bool bResetSSN = true);

        /// <summary>
        /// With no CharSet on the import, phoneNumber is marshalled as an ANSI string.
        /// </summary>
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_ConnectForModem")]
        internal static extern void KFHDLC_ConnectForModem(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters hParam, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo hErrInfo, string phoneNumber);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_Disconnect")]
        internal static extern void KFHDLC_Disconnect(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters hParam, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo hErrInfo);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_DisconnectForModem")]
        internal static extern void KFHDLC_DisconnectForModem(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters hParam, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo hErrInfo);

        /// <summary>
        /// Received data arrive through the ref IntPtr that native code writes, so the caller gets
        /// a pointer rather than managed bytes.
        /// </summary>
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_SendReceive")]
        internal static extern void KFHDLC_SendReceive(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters Instance, System.IntPtr OutData, int OutDataSize, ref System.IntPtr InData, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo ErrInfo);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_SendReceiveRR")]
        internal static extern void KFHDLC_SendReceiveRR(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters Instance, ref System.IntPtr InData, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo ErrInfo);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_SendReceive_Directly")]
        internal static extern void KFHDLC_SendReceive_Directly(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters Instance, System.IntPtr OutData, int OutDataSize, ref System.IntPtr InDataReponse, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo ErrInfo);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_SendReceive_GetFullPdu")]
        internal static extern void KFHDLC_SendReceive_GetFullPdu(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters Instance, System.IntPtr OutData, int OutDataSize, ref System.IntPtr InDataFullPdu, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo ErrInfo);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_SendReceiveUI")]
        internal static extern void KFHDLC_SendReceiveUI(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters Instance, System.IntPtr OutData, int OutDataSize, ref System.IntPtr InData, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo ErrInfo);

        /// <summary>
        /// Returns the data pointer of a buffer handle, which ParseGBTData pairs with
        /// KFHDLC_BufferSize to copy the bytes into managed memory.
        /// </summary>
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_BufferData")]
        internal static extern System.IntPtr KFHDLC_BufferData(System.IntPtr Buffer);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_BufferSize")]
        internal static extern int KFHDLC_BufferSize(System.IntPtr Buffer);

        /// <summary>
        /// The handle is passed by ref, so the native side can change the caller's variable.
        /// </summary>
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_BufferRelease")]
        internal static extern void KFHDLC_BufferRelease(ref System.IntPtr Buffer);

        /// <summary>
        /// Unlike the SendReceive variants it returns no data pointer and adds hdlcFrameInterval;
        /// received data come through KFHDLC_Receive's ref IntPtr.
        /// </summary>
        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_Send")]
        internal static extern void KFHDLC_Send(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters Instance, System.IntPtr OutData, int OutDataSize, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo ErrInfo, int hdlcFrameInterval);

        [DllImport("HDLC.dll", EntryPoint = "KFHDLC_Receive")]
        internal static extern void KFHDLC_Receive(ref Melsazo.DLMS.HDLCAPI.TKFHDLCInstanceParameters Instance, ref System.IntPtr InData, ref Melsazo.DLMS.HDLCAPI.THDLCErrorInfo ErrInfo);
    }
}
