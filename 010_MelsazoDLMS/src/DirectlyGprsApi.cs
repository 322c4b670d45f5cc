using System;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Handle-based access to a GPRS modem on a serial port ("feign GPRS"): a handle stands for
    /// one port; connecting opens it, disconnecting closes it and reports state code 3.
    /// </summary>
    public static class DirectlyGprsApi
    {
        private class Session
        {
            internal SerialPort Port;
            internal GprsStateChange StateChange;
        }

        /// <summary>A handle for the port, or IntPtr.Zero when the settings are refused.</summary>
        public static IntPtr CreateInstance(string portName, int baudRate, int mode)
        {
            if (string.IsNullOrEmpty(portName) || baudRate <= 0)
                return IntPtr.Zero;
            Session session = new Session { Port = new SerialPort(portName, baudRate) };
            return GCHandle.ToIntPtr(GCHandle.Alloc(session));
        }

        /// <summary>1 when the port is open, 0 when it cannot be opened.</summary>
        public static int FeignGprsConnect(IntPtr instance)
        {
            Session session = Get(instance);
            try
            {
                if (!session.Port.IsOpen)
                    session.Port.Open();
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static void SetStateChangeEvent(IntPtr instance, GprsStateChange changeEvent)
        {
            Get(instance).StateChange = changeEvent;
        }

        public static void FeignGprsDisconnect(IntPtr instance)
        {
            Session session = Get(instance);
            if (session.Port.IsOpen)
                session.Port.Close();
            if (session.StateChange != null)
                session.StateChange(3);
        }

        public static void DestroyInstance(IntPtr instance)
        {
            GCHandle handle = GCHandle.FromIntPtr(instance);
            ((Session)handle.Target).Port.Dispose();
            handle.Free();
        }

        private static Session Get(IntPtr instance)
        {
            return (Session)GCHandle.FromIntPtr(instance).Target;
        }
    }
}
