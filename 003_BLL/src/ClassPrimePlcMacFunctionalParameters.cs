/*
 * Reads and writes the PRIME PLC MAC functional parameters object one attribute per call,
 * mirroring thirteen values (attributes 2 to 14) between this wrapper and the matching lower-level
 * object on DLMS._classDLMS. A caller sets OBISCode and AttributeID, and for a write the matching
 * property, then calls Get or Set. Both methods copy OBISCode and AttributeID onto the lower-level
 * object, run its GetRequest or SetRequest, and move only the value whose attribute number
 * matches. A false return puts the lower layer's reason in the static ClassDLMS._errMessage,
 * except where Get catches a non-HDLC exception and only logs it.
 */
using System;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    /// <summary>
    /// The MAC functional parameters
    /// </summary>
    public class ClassPrimePlcMacFunctionalParameters : ClassBase
    {
        #region 属性

        /// <summary>
        /// lnId
        /// </summary>
        private Int16 macLnid;
        /// <summary>
        /// Attribute 2, a signed 16-bit value.
        /// </summary>
        public Int16 MacLnid
        {
            get { return macLnid; }
            set { macLnid = value; }
        }
        /// <summary>
        /// lsId
        /// </summary>
        private byte macLsid;
        /// <summary>
        /// Attribute 3, one byte.
        /// </summary>
        public byte MacLsid
        {
            get { return macLsid; }
            set { macLsid = value; }
        }
        /// <summary>
        /// sId
        /// </summary>
        private byte macSid;
        /// <summary>
        /// Attribute 4, one byte.
        /// </summary>
        public byte MacSid
        {
            get { return macSid; }
            set { macSid = value; }
        }
        /// <summary>
        /// sNa
        /// </summary>
        private string macSna;
        /// <summary>
        /// Attribute 5, carried as a string.
        /// </summary>
        public string MacSna
        {
            get { return macSna; }
            set { macSna = value; }
        }
        /// <summary>
        /// state
        /// </summary>
        private MacState macState;
        /// <summary>
        /// Attribute 6, carried as the MacState enum.
        /// </summary>
        public MacState MacState
        {
            get { return macState; }
            set { macState = value; }
        }
        /// <summary>
        /// scpLength
        /// </summary>
        private Int16 macScpLength;
        /// <summary>
        /// Attribute 7, a signed 16-bit value.
        /// </summary>
        public Int16 MacScpLength
        {
            get { return macScpLength; }
            set { macScpLength = value; }
        }
        /// <summary>
        /// nodeHierarchyLevel
        /// </summary>
        private byte macNodeHierarchyLevel;
        /// <summary>
        /// Attribute 8, one byte.
        /// </summary>
        public byte MacNodeHierarchyLevel
        {
            get { return macNodeHierarchyLevel; }
            set { macNodeHierarchyLevel = value; }
        }
        /// <summary>
        /// beaconSlotCount
        /// </summary>
        private byte macBeaconSlotCount;
        /// <summary>
        /// Attribute 9, one byte.
        /// </summary>
        public byte MacBeaconSlotCount
        {
            get { return macBeaconSlotCount; }
            set { macBeaconSlotCount = value; }
        }
        /// <summary>
        /// beaconRxSlot
        /// </summary>
        private byte macBeaconRxSlot;
        /// <summary>
        /// Attribute 10, one byte.
        /// </summary>
        public byte MacBeaconRxSlot
        {
            get { return macBeaconRxSlot; }
            set { macBeaconRxSlot = value; }
        }
        /// <summary>
        /// beaconTxSlot
        /// </summary>
        private byte macBeaconTxSlot;
        /// <summary>
        /// Attribute 11, one byte.
        /// </summary>
        public byte MacBeaconTxSlot
        {
            get { return macBeaconTxSlot; }
            set { macBeaconTxSlot = value; }
        }
        /// <summary>
        /// beaconRxFrequency
        /// </summary>
        private byte macBeaconRxFrequency;
        /// <summary>
        /// Attribute 12, one byte.
        /// </summary>
        public byte MacBeaconRxFrequency
        {
            get { return macBeaconRxFrequency; }
            set { macBeaconRxFrequency = value; }
        }
        /// <summary>
        /// beaconTxFrequency
        /// </summary>
        private byte macBeaconTxFrequency;
        /// <summary>
        /// Attribute 13, one byte.
        /// </summary>
        public byte MacBeaconTxFrequency
        {
            get { return macBeaconTxFrequency; }
            set { macBeaconTxFrequency = value; }
        }
        /// <summary>
        /// capabilities
        /// </summary>
        private ulong macCapabilities;
        /// <summary>
        /// Attribute 14, an unsigned 64-bit value.
        /// </summary>
        public ulong MacCapabilities
        {
            get { return macCapabilities; }
            set { macCapabilities = value; }
        }
        #endregion

        #region Method
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cDlms"></param>
        public ClassPrimePlcMacFunctionalParameters(ClassDLMS cDlms)
            : base(cDlms)
        {
        }
        /// <summary>
        /// Get method
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // GetRequest takes no arguments, so the OBIS code and attribute number to read are
            // handed over through these two properties before it runs. No connection check is made
            // first.
            DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.AttributeID = AttributeID;

            try
            {
                if (DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.GetRequest())
                {
                    // Attribute 1 is tested on its own. It matches none of the later branches, so
                    // the else-if chain below copies nothing for it.
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.LogicalName;
                    }
                    // Exactly one field is refreshed per successful read, chosen by AttributeID;
                    // for example, AttributeID 9 copies only macBeaconSlotCount. An ID above 14
                    // still returns true with nothing copied.
                    if (this.AttributeID == 2)
                    {
                        this.macLnid = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacLnid;
                    }
                    else if (this.AttributeID == 3)
                    {
                        this.macLsid = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacLsid;
                    }
                    else if (this.AttributeID == 4)
                    {
                        this.macSid = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacSid;
                    }
                    else if (this.AttributeID == 5)
                    {
                        this.macSna = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacSna;
                    }
                    else if (this.AttributeID == 6)
                    {
                        this.macState = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacState;
                    }
                    else if (this.AttributeID == 7)
                    {
                        this.macScpLength = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacScpLength;
                    }
                    else if (this.AttributeID == 8)
                    {
                        this.macNodeHierarchyLevel = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacNodeHierarchyLevel;
                    }
                    else if (this.AttributeID == 9)
                    {
                        this.macBeaconSlotCount = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacBeaconSlotCount;
                    }
                    else if (this.AttributeID == 10)
                    {
                        this.macBeaconRxSlot = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacBeaconRxSlot;
                    }
                    else if (this.AttributeID == 11)
                    {
                        this.macBeaconTxSlot = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacBeaconTxSlot;
                    }
                    else if (this.AttributeID == 12)
                    {
                        this.macBeaconRxFrequency = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacBeaconRxFrequency;
                    }
                    else if (this.AttributeID == 13)
                    {
                        this.macBeaconTxFrequency = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacBeaconTxFrequency;
                    }
                    else if (this.AttributeID == 14)
                    {
                        this.macCapabilities = DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacCapabilities;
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
                // HDLC link errors go on to the caller instead of becoming false, so callers of
                // Get need their own handler for HDLCException.
                throw ex;
            }
            catch (Exception ex)
            {
                // Any other exception is logged at Info level and reported as false. _errMessage
                // is not updated on this path, so it may still hold an earlier message.
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }
        /// <summary>
        /// Set method
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            // Set has no try block, so any exception from the lower layer, HDLCException included,
            // reaches the caller.
            DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.AttributeID = AttributeID;

            // The value for the chosen attribute must be placed on the lower-level object before
            // SetRequest. Attributes 2 to 14 are writable; attribute 1 and any other number return
            // false without sending anything.
            if (AttributeID == 2)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacLnid = this.macLnid; }
            else if (AttributeID == 3)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacLsid = this.macLsid; }
            else if (AttributeID == 4)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacSid = this.macSid; }
            else if (AttributeID == 5)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacSna = this.macSna; }
            else if (AttributeID == 6)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacState = this.macState; }
            else if (AttributeID == 7)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacScpLength = this.macScpLength; }
            else if (AttributeID == 8)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacNodeHierarchyLevel = this.macNodeHierarchyLevel; }
            else if (AttributeID == 9)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacBeaconSlotCount = this.macBeaconSlotCount; }
            else if (AttributeID == 10)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacBeaconRxSlot = this.macBeaconRxSlot; }
            else if (AttributeID == 11)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacBeaconTxSlot = this.macBeaconTxSlot; }
            else if (AttributeID == 12)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacBeaconRxFrequency = this.macBeaconRxFrequency; }
            else if (AttributeID == 13)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacBeaconTxFrequency = this.macBeaconTxFrequency; }
            else if (AttributeID == 14)
            { DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.MacCapabilities = this.macCapabilities; }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            // Sends the write. On failure, the lower layer's ResultMessage becomes the error text.
            if (DLMS._classDLMS.ClassPrimePlcMacFunctionalParameters.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        #endregion
    }
}
