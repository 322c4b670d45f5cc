/*
 * Reads and writes the PRIME PLC MAC setup object: seven byte-sized settings mapped to attributes
 * 2 to 8, one attribute per call. Get and Set copy OBISCode and AttributeID onto the lower-level
 * object on DLMS._classDLMS, run its GetRequest or SetRequest, and move only the value matching
 * AttributeID. A failed request gives false with the lower layer's ResultMessage in the static
 * ClassDLMS._errMessage. In Get, an HDLCException is rethrown, and any other exception is logged
 * and returns false.
 */
using System;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    /// <summary>
    /// The MAC setup
    /// </summary>
    public class ClassPrimePlcMacSetup : ClassBase
    {
        #region 属性

        /// <summary>
        /// min_switch_search_time
        /// </summary>
        byte macMinSwitchSearchTime;
        /// <summary>
        /// Attribute 2, one byte (0 to 255).
        /// </summary>
        public byte MacMinSwitchSearchTime
        {
            get { return macMinSwitchSearchTime; }
            set { macMinSwitchSearchTime = value;}
        }
        /// <summary>
        /// max_promotion_pdu
        /// </summary>
        byte macMaxPromotionPdu;
        /// <summary>
        /// Attribute 3, one byte.
        /// </summary>
        public byte MacMaxPromotionPdu
        {
            get { return macMaxPromotionPdu; }
            set { macMaxPromotionPdu = value;}
        }
        /// <summary>
        /// promotion_pdu_tx_period
        /// </summary>
        byte macPromotionPduTxPeriod;
        /// <summary>
        /// Attribute 4, one byte.
        /// </summary>
        public byte MacPromotionPduTxPeriod
        {
            get { return macPromotionPduTxPeriod; }
            set { macPromotionPduTxPeriod = value;}
        }
        /// <summary>
        /// beacons_per_frame
        /// </summary>
        byte macBeaconsPerFrame;
        /// <summary>
        /// Attribute 5, one byte.
        /// </summary>
        public byte MacBeaconsPerFrame
        {
            get { return macBeaconsPerFrame; }
            set { macBeaconsPerFrame = value;}
        }
        /// <summary>
        /// scpMaxTxAttempts
        /// </summary>
        byte macScpMaxTxAttempts;
        /// <summary>
        /// Attribute 6, one byte.
        /// </summary>
        public byte MacScpMaxTxAttempts
        {
            get { return macScpMaxTxAttempts; }
            set { macScpMaxTxAttempts = value;}
        }
        /// <summary>
        /// ctlReTxTimer
        /// </summary>
        byte macCtlReTxTimer;
        /// <summary>
        /// Attribute 7, one byte.
        /// </summary>
        public byte MacCtlReTxTimer
        {
            get { return macCtlReTxTimer; }
            set { macCtlReTxTimer = value;}
        }
        /// <summary>
        /// maxCtlReTx
        /// </summary>
        byte macMaxCtlReTx;
        /// <summary>
        /// Attribute 8, one byte.
        /// </summary>
        public byte MacMaxCtlReTx
        {
            get { return macMaxCtlReTx; }
            set { macMaxCtlReTx = value;}
        }
        #endregion

        #region Method
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cDlms"></param>
        public ClassPrimePlcMacSetup(ClassDLMS cDlms)
            : base(cDlms)
        {
        }
        /// <summary>
        /// Get method
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // GetRequest takes no arguments, so these two properties tell it which object and
            // attribute to read. No connection check is made first.
            DLMS._classDLMS.ClassPrimePlcMacSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcMacSetup.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassPrimePlcMacSetup.GetRequest())
                {
                    // Attribute 1 is handled on its own and matches none of the later branches.
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassPrimePlcMacSetup.LogicalName;
                    }
                    // One field is refreshed per successful read; for example, AttributeID 6
                    // copies only macScpMaxTxAttempts. An ID above 8 returns true with nothing
                    // copied.
                    if (this.AttributeID == 2)
                    {
                        this.macMinSwitchSearchTime = DLMS._classDLMS.ClassPrimePlcMacSetup.MacMinSwitchSearchTime;
                    }
                    else if (this.AttributeID == 3)
                    {
                        this.macMaxPromotionPdu = DLMS._classDLMS.ClassPrimePlcMacSetup.MacMaxPromotionPdu;
                    }
                    else if (this.AttributeID == 4)
                    {
                        this.macPromotionPduTxPeriod = DLMS._classDLMS.ClassPrimePlcMacSetup.MacPromotionPduTxPeriod;
                    }
                    else if (this.AttributeID == 5)
                    {
                        this.macBeaconsPerFrame = DLMS._classDLMS.ClassPrimePlcMacSetup.MacBeaconsPerFrame;
                    }
                    else if (this.AttributeID == 6)
                    {
                        this.macScpMaxTxAttempts = DLMS._classDLMS.ClassPrimePlcMacSetup.MacScpMaxTxAttempts;
                    }
                    else if (this.AttributeID == 7)
                    {
                        this.macCtlReTxTimer = DLMS._classDLMS.ClassPrimePlcMacSetup.MacCtlReTxTimer;
                    }
                    else if (this.AttributeID == 8)
                    {
                        this.macMaxCtlReTx = DLMS._classDLMS.ClassPrimePlcMacSetup.MacMaxCtlReTx;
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
                // HDLC link errors go on to the caller instead of becoming false.
                throw ex;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged at Info level and give false, leaving _errMessage as
                // it was.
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
            DLMS._classDLMS.ClassPrimePlcMacSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcMacSetup.AttributeID = AttributeID;

            // Only attributes 2 to 8 are writable, and each value is placed on the lower-level
            // object before SetRequest. Attribute 1 and any other number return false without
            // sending anything.
            if (AttributeID == 2)
            { DLMS._classDLMS.ClassPrimePlcMacSetup.MacMinSwitchSearchTime = this.macMinSwitchSearchTime; }
            else if (AttributeID == 3)
            { DLMS._classDLMS.ClassPrimePlcMacSetup.MacMaxPromotionPdu = this.macMaxPromotionPdu; }
            else if (AttributeID == 4)
            { DLMS._classDLMS.ClassPrimePlcMacSetup.MacPromotionPduTxPeriod = this.macPromotionPduTxPeriod; }
            else if (AttributeID == 5)
            { DLMS._classDLMS.ClassPrimePlcMacSetup.MacBeaconsPerFrame = this.macBeaconsPerFrame; }
            else if (AttributeID == 6)
            { DLMS._classDLMS.ClassPrimePlcMacSetup.MacScpMaxTxAttempts = this.macScpMaxTxAttempts; }
            else if (AttributeID == 7)
            { DLMS._classDLMS.ClassPrimePlcMacSetup.MacCtlReTxTimer = this.macCtlReTxTimer; }
            else if (AttributeID == 8)
            { DLMS._classDLMS.ClassPrimePlcMacSetup.MacMaxCtlReTx = this.macMaxCtlReTx; }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            // Set has no try block, so exceptions from this request reach the caller.
            if (DLMS._classDLMS.ClassPrimePlcMacSetup.SetRequest())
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
