/*
 * Opens and closes a link through a DirectlyGprsApi instance created from the configured FeignGprs
 * port and baud rate, plugging into the DirectlyGprs base through ConnectServer and
 * DestroyPhysicalLayer.
 */
using System;

namespace Melsazo.DLMS
{
    public class FeignGprs : DirectlyGprs
    {

        /// <summary>
        /// Handle returned by DirectlyGprsApi.CreateInstance; IntPtr.Zero means no instance exists.
        /// </summary>
        IntPtr commObj = IntPtr.Zero;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FeignGprs()
        {

        }

        /// <summary>
        /// Create Phisical Connect
        /// </summary>
        public override bool ConnectServer()
        {

            if (commObj != System.IntPtr.Zero)
            {
                // A handle left over after the physical link dropped is torn down first, so a
                // fresh instance is created below.
                if (this.physicalDisconnected)
                {
                    this.DisconnectServer();
                }
                else
                {
                    return true;
                }
            }
            commObj = DirectlyGprsApi.CreateInstance(this.gprsParams.FeignGprsCommPort, this.gprsParams.FeignGprsCommBaud, 1);

            if (commObj == IntPtr.Zero)
            {
                return false;
            }
            if (DirectlyGprsApi.FeignGprsConnect(commObj) != 0)
            {
                // On success the base class's saveEvent is registered for state changes, the flag
                // is cleared and listeners are told Connected.
                DirectlyGprsApi.SetStateChangeEvent(commObj, this.saveEvent);
                this.physicalDisconnected = false;
                if (this.dlStateChange != null)
                {
                    this.dlStateChange(StateType.Connected);
                }
                return true;
            }
            else
            {
                // A failed connect destroys the handle and resets it to zero, so the next call
                // starts from scratch.
                DirectlyGprsApi.DestroyInstance(commObj);
                commObj = System.IntPtr.Zero;
                return false;
            }
        }

        protected override void DestroyPhysicalLayer()
        {
            // Exceptions are swallowed, so if a call throws, the handle and physicalDisconnected
            // keep their earlier values.
            try
            {
                if (this.commObj != IntPtr.Zero)
                {
                    DirectlyGprsApi.FeignGprsDisconnect(this.commObj);
                    DirectlyGprsApi.DestroyInstance(this.commObj);
                    this.commObj = IntPtr.Zero;
                }
                this.physicalDisconnected = true;
            }
            catch
            {
            }
        }


    }
}
