/*
 * Business-layer wrapper for an IEC HDLC setup object, with classId taken from
 * CosemClassId.IecHdlcSetup. Get and Set copy OBISCode and AttributeID onto the shared
 * ClassIECHDLCSetup object on DLMS._classDLMS and run its request. They move one of attributes 2
 * to 9 between that object and the private fields behind the public properties. Failures return
 * false, with the library's ResultMessage in ClassDLMS._errMessage, except that an HDLCException
 * from Get reaches the caller.
 */
using System;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class ClassIECHDLCSetup : ClassBase
    {
        /// <summary>
        /// The properties below map to attributes in declaration order: CommSpeed is 2,
        /// WindowSizeTransmit 3, WindowSizeReceive 4, MaxInfoFieldLengthTransmit 5,
        /// MaxInfoFieldLengthReceive 6, InterOctetTimeOut 7, InactivityTimeOut 8 and DeviceAddress
        /// 9.
        /// </summary>
        private byte commSpeed;

        public byte CommSpeed
        {
            get { return commSpeed; }
            set { commSpeed = value; }
        }
        private byte windowSizeTransmit;

        public byte WindowSizeTransmit
        {
            get { return windowSizeTransmit; }
            set { windowSizeTransmit = value; }
        }
        private byte windowSizeReceive;

        public byte WindowSizeReceive
        {
            get { return windowSizeReceive; }
            set { windowSizeReceive = value; }
        }
        private ushort maxInfoFieldLengthTransmit;

        public ushort MaxInfoFieldLengthTransmit
        {
            get { return maxInfoFieldLengthTransmit; }
            set { maxInfoFieldLengthTransmit = value; }
        }
        private ushort maxInfoFieldLengthReceive;

        public ushort MaxInfoFieldLengthReceive
        {
            get { return maxInfoFieldLengthReceive; }
            set { maxInfoFieldLengthReceive = value; }
        }
        private ushort interOctetTimeOut;

        public ushort InterOctetTimeOut
        {
            get { return interOctetTimeOut; }
            set { interOctetTimeOut = value; }
        }
        private ushort inactivityTimeOut;

        public ushort InactivityTimeOut
        {
            get { return inactivityTimeOut; }
            set { inactivityTimeOut = value; }
        }
        private ushort deviceAddress;

        public ushort DeviceAddress
        {
            get { return deviceAddress; }
            set { deviceAddress = value; }
        }

        public ClassIECHDLCSetup(ClassDLMS dlms)
            : base(dlms)
        {
            // The cast stores the enum's numeric value in the inherited classId.
            this.classId = (int)CosemClassId.IecHdlcSetup;

        }

        /// <summary>
        /// Reads one attribute. The selectors go onto the shared object, GetRequest runs, and the
        /// branch for AttributeID copies the result into its backing field. For example,
        /// AttributeID 9 fills DeviceAddress. An ID of 10 or more still returns true on success
        /// with no field changed.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassIECHDLCSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIECHDLCSetup.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassIECHDLCSetup.GetRequest())
                {
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassIECHDLCSetup.LogicalName;
                    }

                    if (this.AttributeID == 2)
                    {


                        this.commSpeed = DLMS._classDLMS.ClassIECHDLCSetup.CommSpeed;
                    }
                    else if (this.AttributeID == 3)
                    {
                        this.windowSizeTransmit = DLMS._classDLMS.ClassIECHDLCSetup.WindowSizeTransmit;

                    }
                    else if (this.AttributeID == 4)
                    {

                        this.windowSizeReceive = DLMS._classDLMS.ClassIECHDLCSetup.WindowSizeReceive;
                    }
                    else if (this.AttributeID == 5)
                    {
                        this.maxInfoFieldLengthTransmit = DLMS._classDLMS.ClassIECHDLCSetup.MaxInfoFieldLengthTransmit;
                    }
                    else if (this.AttributeID == 6)
                    {

                        this.maxInfoFieldLengthReceive = DLMS._classDLMS.ClassIECHDLCSetup.MaxInfoFieldLengthReceive;
                    }
                    else if (this.AttributeID == 7)
                    {

                        this.interOctetTimeOut = DLMS._classDLMS.ClassIECHDLCSetup.InterOctetTimeOut;
                    }
                    else if (this.AttributeID == 8)
                    {

                        this.inactivityTimeOut = DLMS._classDLMS.ClassIECHDLCSetup.InactivityTimeOut;
                    }
                    else if (this.AttributeID == 9)
                    {

                        this.deviceAddress = DLMS._classDLMS.ClassIECHDLCSetup.DeviceAddress;
                    }
                    return true;
                }
                else
                {
                    // The static error text is shared by all wrappers, so the next failure
                    // anywhere replaces it.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;

                    return false;
                }
            }
            catch (HDLCException ex)
            {
                // HDLCException reaches the caller. Every other exception is logged at Info and
                // gives false, leaving ClassDLMS._errMessage unchanged.
                throw ex;
            }
            catch (System.Exception ex)
            {

                LoggingService.Info(ex.Message);
                return false;
            }

        }

        /// <summary>
        /// Writes one attribute. The backing field for AttributeID is copied onto the shared
        /// object, and SetRequest sends it. Attribute 1 and IDs outside 2 to 9 fail here with
        /// "Service not supported", though the selectors are still left on the shared object.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassIECHDLCSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassIECHDLCSetup.AttributeID = this.AttributeID;

            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassIECHDLCSetup.CommSpeed = this.commSpeed;
            }
            else if (this.AttributeID == 3)
            {
                DLMS._classDLMS.ClassIECHDLCSetup.WindowSizeTransmit = this.windowSizeTransmit;

            }
            else if (this.AttributeID == 4)
            {

                DLMS._classDLMS.ClassIECHDLCSetup.WindowSizeReceive = this.windowSizeReceive;
            }
            else if (this.AttributeID == 5)
            {
                DLMS._classDLMS.ClassIECHDLCSetup.MaxInfoFieldLengthTransmit = this.maxInfoFieldLengthTransmit;
            }
            else if (this.AttributeID == 6)
            {

                DLMS._classDLMS.ClassIECHDLCSetup.MaxInfoFieldLengthReceive = this.maxInfoFieldLengthReceive;
            }
            else if (this.AttributeID == 7)
            {

                DLMS._classDLMS.ClassIECHDLCSetup.InterOctetTimeOut = this.interOctetTimeOut;
            }
            else if (this.AttributeID == 8)
            {

                DLMS._classDLMS.ClassIECHDLCSetup.InactivityTimeOut = this.inactivityTimeOut;
            }
            else if (this.AttributeID == 9)
            {

                DLMS._classDLMS.ClassIECHDLCSetup.DeviceAddress = this.deviceAddress;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";

                return false;
            }
            // This call has no try/catch, unlike Get, so its exceptions, HDLCException included,
            // reach the caller directly.
            if (DLMS._classDLMS.ClassIECHDLCSetup.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;

                return false;
            }

        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }
    }

}
