/*
 * Wraps the M-Bus master port setup object, whose writable attribute is the communication speed
 * (attribute 2). Get and Set copy the OBIS code and attribute ID to
 * DLMS._classDLMS.ClassMBusMasterPortSetup and then read or write that value.
 */
using System;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassMBusMasterPortSetup : ClassBase
    {
        private BaudrateEnum commSpeed;

        public BaudrateEnum CommSpeed
        {
            get { return commSpeed; }
            set { commSpeed = value; }
        }
     
        /// <summary>
        /// classId is a literal here rather than a CosemClassId member.
        /// </summary>
        public ClassMBusMasterPortSetup(ClassDLMS dlms) : base(dlms) { classId = 74; }
        /// <summary>
        /// Attribute 1 fills LogicName and attribute 2 fills commSpeed, while any other ID returns
        /// true with nothing copied. HDLCException is rethrown, and other exceptions are logged and
        /// return false.
        /// </summary>
        override
        public bool Get()
        {
            DLMS._classDLMS.ClassMBusMasterPortSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusMasterPortSetup.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassMBusMasterPortSetup.GetRequest())
                {
                    if (this.AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassMBusMasterPortSetup.LogicalName;
                    if (this.AttributeID == 2) this.commSpeed = DLMS._classDLMS.ClassMBusMasterPortSetup.CommSpeed;
                 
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
                throw ex;
            }
            catch (System.Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Only attribute 2 can be written, and any other ID fails locally with "Service not
        /// supported" before any request is sent.
        /// </summary>
        override
        public bool Set()
        {
            DLMS._classDLMS.ClassMBusMasterPortSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusMasterPortSetup.AttributeID = this.AttributeID;
            if (this.AttributeID == 2) DLMS._classDLMS.ClassMBusMasterPortSetup.CommSpeed = this.commSpeed;
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassMBusMasterPortSetup.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }
}
