/*
 * Reads, writes and resets the MAC counters of a PRIME PLC object on a meter. The six 32-bit
 * counts cover data and control packets sent and received, CSMA failures and busy-channel events.
 * Get and Set copy the inherited OBISCode and AttributeID onto the protocol object under
 * DLMS._classDLMS, send a request and move the single value selected by AttributeID 2 to 7. Reset
 * instead calls method 1 on the same object. Failures return false, and rejected requests leave
 * the protocol layer's result message in ClassDLMS._errMessage.
 */
using System;
using Melsazo.DLMS;
using Utils;
namespace BLL
{
    public class ClassPrimePlcMacCounters : ClassBase
    {
        /// <summary>
        /// Every counter is UInt32, holding 0 to 4294967295, and stays at 0 until a Get fills it.
        /// </summary>
        private UInt32 macTxDataPktCount;
        /// <summary>
        /// Data packages sent.
        ///</summary>/
        public UInt32 MacTxDataPktCount
        {
            set { macTxDataPktCount = value; }
            get { return macTxDataPktCount; }
        }
        private UInt32 macRxDataPktCount;
        /// <summary>
        /// Data packages received.
        ///</summary>/
        public UInt32 MacRxDataPktCount
        {
            set { macRxDataPktCount = value; }
            get { return macRxDataPktCount; }
        }
        private UInt32 macTxCtrlPktCount;
        /// <summary>
        /// Control packages sent.
        ///</summary>/
        public UInt32 MacTxCtrlPktCount
        {
            set { macTxCtrlPktCount = value; }
            get { return macTxCtrlPktCount; }
        }
        private UInt32 macRxCtrlPktCount;
        /// <summary>
        /// Control packages received.
        ///</summary>/
        public UInt32 MacRxCtrlPktCount
        {
            set { macRxCtrlPktCount = value; }
            get { return macRxCtrlPktCount; }
        }
        /// <summary>
        /// Attribute 6 carries this count.
        /// </summary>
        private UInt32 macCsmaFailCount;
        /// <summary>
        /// CSMA number of failures.
        ///</summary>/
        public UInt32 MacCsmaFailCount
        {
            set { macCsmaFailCount = value; }
            get { return macCsmaFailCount; }
        }
        /// <summary>
        /// Attribute 7 carries this count.
        /// </summary>
        private UInt32 macCsmaChBusyCount;
        /// <summary>
        /// CSMA channel busy.
        ///</summary>/
        public UInt32 MacCsmaChBusyCount
        {
            set { macCsmaChBusyCount = value; }
            get { return macCsmaChBusyCount; }
        }


        public ClassPrimePlcMacCounters(ClassDLMS cDlms) : base(cDlms) { }

        public override bool Get()
        {
            // Copied before every request, because the protocol object is shared and keeps the
            // last values it was given.
            DLMS._classDLMS.ClassPrimePlcMacCounters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcMacCounters.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassPrimePlcMacCounters.GetRequest())
                {
                    if (AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassPrimePlcMacCounters.LogicalName;
                    // Only the counter for the requested ID is overwritten. For example,
                    // AttributeID 5 updates macRxCtrlPktCount alone, and the other five keep their
                    // earlier values.
                    if (AttributeID == 2) macTxDataPktCount = DLMS._classDLMS.ClassPrimePlcMacCounters.MacTxDataPktCount;
                    else if (AttributeID == 3) macRxDataPktCount = DLMS._classDLMS.ClassPrimePlcMacCounters.MacRxDataPktCount;
                    else if (AttributeID == 4) macTxCtrlPktCount = DLMS._classDLMS.ClassPrimePlcMacCounters.MacTxCtrlPktCount;
                    else if (AttributeID == 5) macRxCtrlPktCount = DLMS._classDLMS.ClassPrimePlcMacCounters.MacRxCtrlPktCount;
                    else if (AttributeID == 6) macCsmaFailCount = DLMS._classDLMS.ClassPrimePlcMacCounters.MacCsmaFailCount;
                    else if (AttributeID == 7) macCsmaChBusyCount = DLMS._classDLMS.ClassPrimePlcMacCounters.MacCsmaChBusyCount;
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
                // HDLC exceptions go back to the caller.
                throw dlmsex;
            }
            catch (Exception ex)
            {
                // Any other exception is logged and yields false, leaving the error text as it
                // was.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassPrimePlcMacCounters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcMacCounters.AttributeID = AttributeID;
            // Set writes one counter value, chosen by AttributeID, onto the protocol object and
            // then sends it. Clearing all six at once is what Reset is for.
            if (AttributeID == 2) DLMS._classDLMS.ClassPrimePlcMacCounters.MacTxDataPktCount = macTxDataPktCount;
            else if (AttributeID == 3) DLMS._classDLMS.ClassPrimePlcMacCounters.MacRxDataPktCount = macRxDataPktCount;
            else if (AttributeID == 4) DLMS._classDLMS.ClassPrimePlcMacCounters.MacTxCtrlPktCount = macTxCtrlPktCount;
            else if (AttributeID == 5) DLMS._classDLMS.ClassPrimePlcMacCounters.MacRxCtrlPktCount = macRxCtrlPktCount;
            else if (AttributeID == 6) DLMS._classDLMS.ClassPrimePlcMacCounters.MacCsmaFailCount = macCsmaFailCount;
            else if (AttributeID == 7) DLMS._classDLMS.ClassPrimePlcMacCounters.MacCsmaChBusyCount = macCsmaChBusyCount;
            else
            {
                // Attribute 1 and IDs outside 2 to 7 are refused without a request.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassPrimePlcMacCounters.SetRequest()) return true;
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// Invokes method 1 on the object named by OBISCode. The local counter fields are not
        /// cleared, so a Get is needed to see the new values.
        /// </summary>
        public Boolean Reset()
        {
            try
            {
                DLMS._classDLMS.ClassPrimePlcMacCounters.OBISCode = OBISCode;
                DLMS._classDLMS.ClassPrimePlcMacCounters.MethodID = 1;
                if (DLMS._classDLMS.ClassPrimePlcMacCounters.Reset()) return true;
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (Exception) { return false; }
        }
    }
}
