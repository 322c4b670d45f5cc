/*
 * Holds the identification of a PRIME PLC modem application: firmware version, vendor ID and
 * product ID. It moves them one at a time between this object and the protocol object under
 * DLMS._classDLMS. AttributeID 1 to 4 picks the logical name, firmware version, vendor or product.
 * Both directions first copy the inherited OBISCode and AttributeID onto the protocol object and
 * then send a get or set request. Failures return false and store the protocol layer's result
 * message in ClassDLMS._errMessage.
 */
using System;
using Melsazo.DLMS;
using Utils;
namespace BLL
{
    public class ClassPrimePlcApplicationIdentification : ClassBase
    {
        private String firmwareVersion;
        /// <summary>
        /// Modem firmware version.
        ///</summary>/
        public String FirmwareVersion
        {
            set { firmwareVersion = value; }
            get { return firmwareVersion; }
        }
        /// <summary>
        /// Vendor and product IDs are UInt16, so each holds 0 to 65535.
        /// </summary>
        private UInt16 vendorId;
        /// <summary>
        /// Modem manufacturer code.
        ///</summary>/
        public UInt16 VendorId
        {
            set { vendorId = value; }
            get { return vendorId; }
        }
        private UInt16 productId;
        /// <summary>
        /// Modem code.
        ///</summary>/
        public UInt16 ProductId
        {
            set { productId = value; }
            get { return productId; }
        }


        public ClassPrimePlcApplicationIdentification(ClassDLMS cDlms) : base(cDlms) { }

        public override bool Get()
        {
            // Copied first so the shared protocol object addresses this instance's object and
            // attribute.
            DLMS._classDLMS.ClassPrimePlcApplicationIdentification.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcApplicationIdentification.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassPrimePlcApplicationIdentification.GetRequest())
                {
                    // Only the requested field is refreshed. For example, AttributeID 3 changes
                    // vendorId alone, and an ID outside 1 to 4 returns true without copying
                    // anything.
                    if (AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassPrimePlcApplicationIdentification.LogicalName;
                    if (AttributeID == 2) firmwareVersion = DLMS._classDLMS.ClassPrimePlcApplicationIdentification.FirmwareVersion;
                    else if (AttributeID == 3) vendorId = DLMS._classDLMS.ClassPrimePlcApplicationIdentification.VendorId;
                    else if (AttributeID == 4) productId = DLMS._classDLMS.ClassPrimePlcApplicationIdentification.ProductId;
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
                // HDLC exceptions are rethrown to the caller.
                throw dlmsex;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged and reported as false, leaving ClassDLMS._errMessage
                // unchanged.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassPrimePlcApplicationIdentification.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcApplicationIdentification.AttributeID = AttributeID;
            // Set accepts IDs 2 to 4 and hands the matching local value to the protocol object.
            // Whether the meter accepts the write shows only in the SetRequest result.
            if (AttributeID == 2) DLMS._classDLMS.ClassPrimePlcApplicationIdentification.FirmwareVersion = firmwareVersion;
            else if (AttributeID == 3) DLMS._classDLMS.ClassPrimePlcApplicationIdentification.VendorId = vendorId;
            else if (AttributeID == 4) DLMS._classDLMS.ClassPrimePlcApplicationIdentification.ProductId = productId;
            else
            {
                // Attribute 1 and unknown IDs are refused here without a request.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassPrimePlcApplicationIdentification.SetRequest()) return true;
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }
    }
}
