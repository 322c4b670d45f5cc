/*
 * Reads and writes ten MAC layer counter attributes through the shared
 * DLMS._classDLMS.ClassG3PlcMacLayerCounters object. Attribute 1 is the logical name, and
 * attributes 2 to 10 map in order onto the nine uint properties. Get and Set write OBISCode and
 * AttributeID onto the shared object, send one request, and copy a single counter in or out. Reset
 * sends the library reset directly. Refused requests copy DLMS._classDLMS.ResultMessage into the
 * static ClassDLMS._errMessage and return false.
 */
using System;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassG3PlcMacLayerCounters : ClassBase
    {
        /// <summary>
        /// Each counter starts at 0 and changes only when Get reads its own attribute or a caller
        /// assigns it.
        /// </summary>
        public uint MacTxDataPacketCount { get; set; }
        public uint MacRxDataPacketCount { get; set; }
        public uint MacTxCmdPacketCount { get; set; }
        public uint MacRxCmdPacketCount { get; set; }
        public uint MacCsmaFailCount { get; set; }
        public uint MacCsmaNoAckCount { get; set; }
        public uint MacBadCrcCount { get; set; }
        public uint MacTxDataBroadcastCount { get; set; }
        public uint MacRxDataBroadcastCount { get; set; }

        public ClassG3PlcMacLayerCounters(ClassDLMS dlms)
            : base(dlms)
        {
            // The class id comes from the CosemClassId enum rather than a literal number.
            classId = (int)CosemClassId.G3PlcMacLayerCounters;
        }
        public override bool Get()
        {
            // The shared object is reused by every call, so the OBIS code and attribute must be
            // written before each request.
            DLMS._classDLMS.ClassG3PlcMacLayerCounters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassG3PlcMacLayerCounters.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassG3PlcMacLayerCounters.GetRequest())
                {
                    // Attribute 1 is checked apart from the else-if chain. Any ID above 10 still
                    // returns true after a successful request, with no counter changed.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassG3PlcMacLayerCounters.LogicalName;
                    }
                    if (AttributeID == 2)
                    {
                        MacTxDataPacketCount = DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacTxDataPacketCount;
                    }
                    else if (AttributeID == 3)
                    {
                        MacRxDataPacketCount = DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacRxDataPacketCount;
                    }
                    else if (AttributeID == 4)
                    {
                        MacTxCmdPacketCount = DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacTxCmdPacketCount;
                    }
                    else if (AttributeID == 5)
                    {
                        MacRxCmdPacketCount = DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacRxCmdPacketCount;
                    }
                    else if (AttributeID == 6)
                    {
                        MacCsmaFailCount = DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacCsmaFailCount;
                    }
                    else if (AttributeID == 7)
                    {
                        MacCsmaNoAckCount = DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacCsmaNoAckCount;
                    }
                    else if (AttributeID == 8)
                    {
                        MacBadCrcCount = DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacBadCrcCount;
                    }
                    else if (AttributeID == 9)
                    {
                        MacTxDataBroadcastCount = DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacTxDataBroadcastCount;
                    }
                    else if (AttributeID == 10)
                    {
                        // For example, AttributeID 10 copies MacRxDataBroadcastCount from the
                        // shared object and then returns true.
                        MacRxDataBroadcastCount = DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacRxDataBroadcastCount;
                    }
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Melsazo.DLMS.HDLCException ex)
            {
                // HDLCException goes up to the caller unchanged.
                throw ex;
            }
            catch (Exception ex)
            {
                // Other exceptions are only logged, and ClassDLMS._errMessage keeps its earlier
                // text.
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }
        public override bool ReadFromHHU(object classobj)
        {
            throw new NotSupportedException();
        }
        public override bool Set()
        {
            DLMS._classDLMS.ClassG3PlcMacLayerCounters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassG3PlcMacLayerCounters.AttributeID = AttributeID;
            // Only counters 2 to 10 can be written. For example, with AttributeID 8 and
            // MacBadCrcCount 0, the request carries 0 for attribute 8.
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacTxDataPacketCount = MacTxDataPacketCount;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacRxDataPacketCount = MacRxDataPacketCount;
            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacTxCmdPacketCount = MacTxCmdPacketCount;
            }
            else if (AttributeID == 5)
            {
                DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacRxCmdPacketCount = MacRxCmdPacketCount;
            }
            else if (AttributeID == 6)
            {
                DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacCsmaFailCount = MacCsmaFailCount;
            }
            else if (AttributeID == 7)
            {
                DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacCsmaNoAckCount = MacCsmaNoAckCount;
            }
            else if (AttributeID == 8)
            {
                DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacBadCrcCount = MacBadCrcCount;
            }
            else if (AttributeID == 9)
            {
                DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacTxDataBroadcastCount = MacTxDataBroadcastCount;
            }
            else if (AttributeID == 10)
            {
                DLMS._classDLMS.ClassG3PlcMacLayerCounters.MacRxDataBroadcastCount = MacRxDataBroadcastCount;
            }
            else
            {
                // Attribute 1 and any ID above 10 are refused before anything is sent.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassG3PlcMacLayerCounters.SetRequest())
            {
                return true;
            }
            else
            {
                // A refused set leaves the local property at the value that was sent. A Get is
                // needed to see what the meter holds.
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// As in the other calls, the OBIS code is set on the shared object before the reset is
        /// sent. No error message is recorded and exceptions are not caught.
        /// </summary>
        public bool Reset()
        {
            DLMS._classDLMS.ClassG3PlcMacLayerCounters.OBISCode = OBISCode;
            return DLMS._classDLMS.ClassG3PlcMacLayerCounters.Reset();
        }
    }
}
