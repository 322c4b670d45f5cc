/*
 * Business-layer wrapper for a GPRS modem setup object. Get and Set copy OBISCode and AttributeID
 * onto the shared ClassGprsModemSetup object on DLMS._classDLMS and run its request. They move the
 * APN name (attribute 2), the PIN code (3) or the QoS pair (4) between that object and these
 * fields. The constructor sets no classId, so the value ClassBase gives is kept.
 */
using System;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class ClassGPRSModemSetup : ClassBase
    {
        public String APNName;
        public UInt16 PINCode;
        public QosElement DefaultQos;
        public QosElement RequestQos;

        public ClassGPRSModemSetup(ClassDLMS dlms)
            : base(dlms)
        {
        }

        public override bool Get()
        {
            DLMS._classDLMS.ClassGprsModemSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassGprsModemSetup.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassGprsModemSetup.GetRequest())
                {
                    // Each attribute test is a separate if. An ID that matches none, such as 5,
                    // still returns true with no field changed.
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassGprsModemSetup.LogicalName;
                    }
                    if (this.AttributeID == 2)
                    {
                        this.APNName = DLMS._classDLMS.ClassGprsModemSetup.ApnName;
                    }
                    if (this.AttributeID == 3)
                    {
                        this.PINCode = DLMS._classDLMS.ClassGprsModemSetup.PinCode;
                    }
                    if (this.AttributeID == 4)
                    {
                        // Attribute 4 carries both QoS values, so one read refreshes both fields.
                        this.DefaultQos = DLMS._classDLMS.ClassGprsModemSetup.DefaultQos;
                        this.RequestQos = DLMS._classDLMS.ClassGprsModemSetup.RequestedQos;
                    }
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;

                    return false;
                }
            }
            catch (HDLCException ex)
            {
                // HDLCException reaches the caller. Other exceptions are logged and turned into
                // false.
                throw ex;
            }
            catch (System.Exception ex)
            {

                LoggingService.Info(ex.Message);
                return false;
            }

        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassGprsModemSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassGprsModemSetup.AttributeID = this.AttributeID;
            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassGprsModemSetup.ApnName = this.APNName;
            }
            else if (this.AttributeID == 3)
            {
                DLMS._classDLMS.ClassGprsModemSetup.PinCode = this.PINCode;
            }
            else if (this.AttributeID == 4)
            {
                // Both QoS fields are written before the single SetRequest, so RequestQos is sent
                // with whatever value it currently holds.
                DLMS._classDLMS.ClassGprsModemSetup.DefaultQos = this.DefaultQos;
                DLMS._classDLMS.ClassGprsModemSetup.RequestedQos = this.RequestQos;
            }
            else
            {
                // Attribute 1 and IDs above 4 are refused here, and no request goes out.
                ClassDLMS._errMessage = "Service not supported";

                return false;
            }
            if (DLMS._classDLMS.ClassGprsModemSetup.SetRequest())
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

            return true;
        }
    }
}
