/*
 * Reads and writes the PLC device address and base node address of a PRIME CL432 setup object, and
 * can invoke its reset method. Get and Set copy the inherited OBISCode and AttributeID onto the
 * protocol object under DLMS._classDLMS, send the request and move the one selected value.
 * AttributeID 2 is the device address and 3 is the base node address. Reset uses OBISCode with
 * method 1 instead of an attribute.
 */
using System;
using Melsazo.DLMS;
using Utils;
namespace BLL
{
    public class ClassPrimePlcCl432Setup: ClassBase
    {
        /// <summary>
        /// Both addresses are UInt16, so each holds 0 to 65535.
        /// </summary>
        private UInt16 deviceAddress;
        /// <summary>
        /// Modem address.
        ///</summary>/
        public UInt16 DeviceAddress
        {
            set { deviceAddress = value; }
            get { return deviceAddress; }
        }
        private UInt16 baseNodeAddress;
        /// <summary>
        /// DC master mote.
        ///</summary>/
        public UInt16 BaseNodeAddress
        {
            set { baseNodeAddress = value; }
            get { return baseNodeAddress; }
        }


        public ClassPrimePlcCl432Setup(ClassDLMS cDlms) : base(cDlms) { }

        public override bool Get()
        {
            // The shared protocol object must be given the object and attribute before GetRequest.
            DLMS._classDLMS.ClassPrimePlcCl432Setup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcCl432Setup.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassPrimePlcCl432Setup.GetRequest())
                {
                    if (AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassPrimePlcCl432Setup.LogicalName;
                    // After a successful read only the selected address changes. Any other ID
                    // still returns true.
                    if (AttributeID == 2) deviceAddress = DLMS._classDLMS.ClassPrimePlcCl432Setup.DeviceAddress;
                    else if (AttributeID == 3) baseNodeAddress = DLMS._classDLMS.ClassPrimePlcCl432Setup.BaseNodeAddress;
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException dlmsex)
            {
                // HDLC exceptions propagate, while other exceptions are logged and turned into
                // false.
                throw dlmsex;
            }
            catch (Exception ex)
            {
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassPrimePlcCl432Setup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcCl432Setup.AttributeID = AttributeID;
            // Only IDs 2 and 3 are writable. Everything else ends with "Service not supported"
            // before any request.
            if (AttributeID == 2) DLMS._classDLMS.ClassPrimePlcCl432Setup.DeviceAddress = deviceAddress;
            else if (AttributeID == 3) DLMS._classDLMS.ClassPrimePlcCl432Setup.BaseNodeAddress = baseNodeAddress;
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassPrimePlcCl432Setup.SetRequest()) return true;
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// Calls method 1 on the object named by OBISCode. AttributeID is not used here.
        /// </summary>
        public Boolean Reset()
        {
            try
            {
                DLMS._classDLMS.ClassPrimePlcCl432Setup.OBISCode = OBISCode;
                DLMS._classDLMS.ClassPrimePlcCl432Setup.MethodID = 1;
                if (DLMS._classDLMS.ClassPrimePlcCl432Setup.Reset()) return true;
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (Exception) { return false; }
        }
    }
}
