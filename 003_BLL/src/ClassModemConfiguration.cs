/*
 * Reads and writes one attribute at a time of a modem configuration object on a meter, and keeps
 * the values in three public fields. Get and Set first copy the inherited OBISCode and AttributeID
 * onto the protocol-level object reached through DLMS._classDLMS. They then issue a request and
 * move the single selected attribute between that object and this one. Failures leave their text
 * in the static ClassDLMS._errMessage. The exception is a non-HDLC exception thrown in Get, which
 * is only logged and returned as false.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;
namespace BLL
{
    public class ClassModemConfiguration : ClassBase
    {
        /// <summary>
        /// Communication speed      
        ///</summary>/
        public CommSpeed CommSpeed;
        /// <summary>
        /// Initialization string.
        ///</summary>/
        public List<ModemInitializationString> InitializationStrings;
        /// <summary>
        /// Modem profile.
        ///</summary>/
        public List<string> ModemProfile;


        public ClassModemConfiguration(ClassDLMS dlms) : base(dlms) { }


        public override bool Get()
        {
            DLMS._classDLMS.ClassModemConfiguration.OBISCode = OBISCode;
            DLMS._classDLMS.ClassModemConfiguration.AttributeID = AttributeID;
            try
            {
                // On success only the field for the requested attribute is refreshed. For example,
                // with AttributeID 3 only InitializationStrings changes. An ID outside 1 to 4
                // still returns true with nothing copied.
                if (DLMS._classDLMS.ClassModemConfiguration.GetRequest())
                {
                    if (AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassModemConfiguration.LogicalName;
                    if (AttributeID == 2) CommSpeed = DLMS._classDLMS.ClassModemConfiguration.CommSpeed;
                    else if (AttributeID == 3) InitializationStrings = DLMS._classDLMS.ClassModemConfiguration.InitializationStrings;
                    else if (AttributeID == 4) ModemProfile = DLMS._classDLMS.ClassModemConfiguration.ModemProfile;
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
                // HDLCException is passed back to the caller instead of being turned into a false
                // result.
                throw dlmsex;
            }
            catch (Exception ex)
            {
                // Any other exception is logged and returns false without setting
                // ClassDLMS._errMessage, so the error text may belong to an earlier call.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassModemConfiguration.OBISCode = OBISCode;
            DLMS._classDLMS.ClassModemConfiguration.AttributeID = AttributeID;
            // Only attributes 2 to 4 are writable. Attribute 1, the logical name, and any other ID
            // end in the else branch before any request is made.
            if (AttributeID == 2) DLMS._classDLMS.ClassModemConfiguration.CommSpeed = CommSpeed;
            else if (AttributeID == 3) DLMS._classDLMS.ClassModemConfiguration.InitializationStrings = InitializationStrings;
            else if (AttributeID == 4) DLMS._classDLMS.ClassModemConfiguration.ModemProfile = ModemProfile;
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassModemConfiguration.SetRequest()) return true;
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }
    }
}
