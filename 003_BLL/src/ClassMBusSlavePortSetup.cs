/*
 * Wraps the M-Bus slave port setup object. Its attributes 2 to 5 are mirrored in four fields and
 * moved through DLMS._classDLMS.ClassMBusSlavePortSetup, after this object's OBIS code and
 * attribute ID have been copied onto it. Get reads one attribute and Set writes one, and either
 * reports a refusal through a false return and the static ClassDLMS._errMessage.
 */
using System;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassMBusSlavePortSetup : ClassBase
    {
        private BaudrateEnum defaultBaudrate;

        public BaudrateEnum DefaultBaudrate
        {
            get { return defaultBaudrate; }
            set { defaultBaudrate = value; }
        }
        /// <summary>
        /// Attribute 3 is held in the same BaudrateEnum type as the default baud rate in attribute
        /// 2.
        /// </summary>
        private BaudrateEnum availBaudrate;

        public BaudrateEnum AvailBaudrate
        {
            get { return availBaudrate; }
            set { availBaudrate = value; }
        }
        private byte addrState;

        public byte AddrState
        {
            get { return addrState; }
            set { addrState = value; }
        }
        private byte busAddress;

        public byte BusAddress
        {
            get { return busAddress; }
            set { busAddress = value; }
        }
     
        /// <summary>
        /// classId is a literal here rather than a CosemClassId member.
        /// </summary>
        public ClassMBusSlavePortSetup(ClassDLMS dlms) : base(dlms) { classId = 25; }
        /// <summary>
        /// Uses independent ifs instead of an else-if chain, and because AttributeID can match at
        /// most one of them the effect is the same. An unmatched ID returns true with nothing
        /// copied. HDLCException is rethrown, and other exceptions are logged and return false.
        /// </summary>
        override
        public bool Get()
        {
            DLMS._classDLMS.ClassMBusSlavePortSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusSlavePortSetup.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassMBusSlavePortSetup.GetRequest())
                {
                    if (this.AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassMBusSlavePortSetup.LogicalName;
                    if (this.AttributeID == 2) this.defaultBaudrate = DLMS._classDLMS.ClassMBusSlavePortSetup.DefaultBaudrate;
                    if (this.AttributeID == 3) this.availBaudrate = DLMS._classDLMS.ClassMBusSlavePortSetup.AvailBaudrate;
                    if (this.AttributeID == 4) this.addrState = DLMS._classDLMS.ClassMBusSlavePortSetup.AddrState;
                    if (this.AttributeID == 5) this.busAddress = DLMS._classDLMS.ClassMBusSlavePortSetup.BusAddress;
                 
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
        /// Accepts AttributeID 2 through 5. Attribute 1 and any other ID fail with "Service not
        /// supported" without contacting the device, and exceptions from SetRequest propagate
        /// because there is no try block.
        /// </summary>
        override
        public bool Set()
        {
            DLMS._classDLMS.ClassMBusSlavePortSetup.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassMBusSlavePortSetup.AttributeID = this.AttributeID;
            if (this.AttributeID == 2) DLMS._classDLMS.ClassMBusSlavePortSetup.DefaultBaudrate = this.defaultBaudrate;
            else if (this.AttributeID == 3) DLMS._classDLMS.ClassMBusSlavePortSetup.AvailBaudrate = this.availBaudrate;
            else if (this.AttributeID == 4) DLMS._classDLMS.ClassMBusSlavePortSetup.AddrState = this.addrState;
            else if (this.AttributeID == 5) DLMS._classDLMS.ClassMBusSlavePortSetup.BusAddress = this.busAddress;
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            if (DLMS._classDLMS.ClassMBusSlavePortSetup.SetRequest())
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
