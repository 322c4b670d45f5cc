/*
 * Reads G3 PLC MAC layer counters from one meter object, named by its OBIS code, and keeps each
 * value as text in a public field. It can also write the transmit data packet count and reset the
 * counters. Every request goes through the single classG3PlcMacLayerCounters object reached via
 * dlmsOper.GetClassDLMS. Each method first sets OBISCode on that object, plus AttributeID for
 * reads and the write, and then calls Get, Set or Reset. Because these settings live on that
 * shared object, each call must finish before another one changes them. A null dlmsOper or a
 * failed request returns false and leaves the fields unchanged.
 */
using System;
using BLL;


namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Holds the last read value of each counter for one OBIS code. oBis is inherited from
    /// BaseClass and is used by every request to address the meter object.
    /// </summary>
    public class G3PlcMacLayerCounters:BaseClass
    {
        /// <summary>
        /// Each counter field stays null until its matching Read succeeds. After that it holds the
        /// decimal text of the received number. This field also supplies the value written by
        /// SetMacTxDataPacketCoun.
        /// </summary>
        public string MacTxDataPacketCount;
        public string MacRxDataPacketCount;
        public string MacTxCmdPacketCount;
        public string MacRxCmdPacketCount;
        public string MacCsmaFailCount;
        public string MacCsmaNoAckCount;
        public string MacBadCrcCount;
        public string MacTxDataBroadcastCount;
        public string MacRxDataBroadcastCount;

        MeterClass meterClass;

        /// <summary>
        /// Only stores the meter and OBIS code; no communication happens until a Read, Set or Reset
        /// call.
        /// </summary>
        public G3PlcMacLayerCounters(MeterClass meterclass, string obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        /// <summary>
        /// Addresses attribute 2 and copies the value from the shared object into
        /// MacTxDataPacketCount after Get succeeds. For example, a received count of 1500 becomes
        /// the string "1500".
        /// </summary>
        internal bool ReadMacTxDataPacketCount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                // Attribute numbers run from 2 to 10, one per counter, in the same order as the
                // fields are declared.
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = (byte)2;
                if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Get())
                {
                    MacTxDataPacketCount = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacTxDataPacketCount.ToString();
                    return true;
                }
                else
                {
                    // On a failed Get the field keeps whatever it held before, so a stale value is
                    // not cleared.
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Writes MacTxDataPacketCount back to attribute 2, for example to preset or clear the
        /// counter. The field must hold a number that fits in an unsigned 32-bit integer.
        /// </summary>
        internal bool SetMacTxDataPacketCoun(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = (byte)2;
                // Convert.ToUInt32 turns a null field into 0, but text such as "abc" or "-1"
                // throws FormatException or OverflowException instead of returning false. Setting
                // OBISCode and AttributeID first is required, because Set uses whatever the shared
                // object currently holds.
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacTxDataPacketCount = Convert.ToUInt32(MacTxDataPacketCount);
                return dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Set();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Same pattern as ReadMacTxDataPacketCount, using attribute 3 for received data packets.
        /// </summary>
        internal bool ReadMacRxDataPacketCount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = (byte)3;
                if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Get())
                {
                    MacRxDataPacketCount = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacRxDataPacketCount.ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Reads attribute 4, the transmitted command packet count, into MacTxCmdPacketCount.
        /// </summary>
        internal bool ReadMacTxCmdPacketCount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = (byte)4;
                if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Get())
                {
                    MacTxCmdPacketCount = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacTxCmdPacketCount.ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Reads attribute 5, the received command packet count, into MacRxCmdPacketCount.
        /// </summary>
        internal bool ReadMacRxCmdPacketCount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = (byte)5;
                if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Get())
                {
                    MacRxCmdPacketCount = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacRxCmdPacketCount.ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Reads attribute 6 into MacCsmaFailCount; the field is only overwritten when Get
        /// succeeds.
        /// </summary>
        internal bool ReadMacCsmaFailCount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = (byte)6;
                if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Get())
                {
                    MacCsmaFailCount = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacCsmaFailCount.ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Reads attribute 7 into MacCsmaNoAckCount.
        /// </summary>
        internal bool ReadMacCsmaNoAckCount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = (byte)7;
                if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Get())
                {
                    MacCsmaNoAckCount = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacCsmaNoAckCount.ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Reads attribute 8 into MacBadCrcCount.
        /// </summary>
        internal bool ReadMacBadCrcCount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = (byte)8;
                if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Get())
                {
                    MacBadCrcCount = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacBadCrcCount.ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Reads attribute 9 into MacTxDataBroadcastCount.
        /// </summary>
        internal bool ReadMacTxDataBroadcastCount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = (byte)9;
                if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Get())
                {
                    MacTxDataBroadcastCount = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacTxDataBroadcastCount.ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Reads attribute 10, the last counter attribute, into MacRxDataBroadcastCount.
        /// </summary>
        internal bool ReadMacRxDataBroadcastCount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.AttributeID = (byte)10;
                if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Get())
                {
                    MacRxDataBroadcastCount = dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.MacRxDataBroadcastCount.ToString();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Like the other requests, this one sets OBISCode on the shared classG3PlcMacLayerCounters
        /// object first; the reset is a method, so AttributeID is not used. Returns false when
        /// dlmsOper is null or the reset request fails.
        /// </summary>
        internal bool Reset(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.OBISCode = oBis;
                // A successful reset does not clear the string fields here. They keep the values
                // read before the reset until each counter is read again.
                if (dlmsOper.GetClassDLMS.classG3PlcMacLayerCounters.Reset())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    
    }
}
