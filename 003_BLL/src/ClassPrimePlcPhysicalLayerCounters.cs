/*
 * Reads, writes and resets the PRIME PLC physical layer counters object, whose attributes 2 to 5
 * are four unsigned 16-bit counters. Get and Set hand OBISCode and AttributeID to the lower-level
 * object on DLMS._classDLMS and move only the counter matching AttributeID. Reset sets MethodID to
 * 1 and calls the lower-level Reset. Results are booleans, and the reason for a false return goes
 * into the static ClassDLMS._errMessage when the lower layer supplies one.
 */
using System;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    /// <summary>
    /// The physical layer counters
    /// </summary>
    public class ClassPrimePlcPhysicalLayerCounters : ClassBase
    {
        #region 属性

        /// <summary>
        /// phyStatsCrcIncorrectCount
        /// </summary>
        private ushort phyStatsCrcIncorrectCount;
        /// <summary>
        /// Attribute 2. As a ushort it holds 0 to 65535.
        /// </summary>
        public ushort PhyStatsCrcIncorrectCount
        {
            get { return phyStatsCrcIncorrectCount; }
            set { phyStatsCrcIncorrectCount = value;}
        }
        /// <summary>
        /// phyStatsCrcFailCount
        /// </summary>
        private ushort phyStatsCrcFailCount;
        /// <summary>
        /// Attribute 3, 0 to 65535.
        /// </summary>
        public ushort PhyStatsCrcFailCount
        {
            get { return phyStatsCrcFailCount; }
            set { phyStatsCrcFailCount = value;}
        }
        /// <summary>
        /// phyStatsTxDropCount
        /// </summary>
        private ushort phyStatsTxDropCount;
        /// <summary>
        /// Attribute 4, 0 to 65535.
        /// </summary>
        public ushort PhyStatsTxDropCount
        {
            get { return phyStatsTxDropCount; }
            set { phyStatsTxDropCount = value;}
        }
        /// <summary>
        /// phyStatsRxDropCount
        /// </summary>
        private ushort phyStatsRxDropCount;
        /// <summary>
        /// Attribute 5, 0 to 65535.
        /// </summary>
        public ushort PhyStatsRxDropCount
        {
            get { return phyStatsRxDropCount; }
            set { phyStatsRxDropCount = value;}
        }
        #endregion

        #region Method
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cDlms"></param>
        public ClassPrimePlcPhysicalLayerCounters(ClassDLMS cDlms)
            : base(cDlms)
        {
        }
        /// <summary>
        /// Get method
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // GetRequest takes no arguments, so the OBIS code and attribute number are handed over
            // here first. No connection check is made.
            DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.AttributeID = AttributeID;

            try
            {
                if (DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.GetRequest())
                {
                    // Attribute 1 matches none of the later branches. An ID above 5 returns true
                    // with no counter copied.
                    if (this.AttributeID == 1)
                    {
                        this.LogicName = DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.LogicalName;
                    }
                    // For example, AttributeID 3 refreshes only phyStatsCrcFailCount.
                    if (this.AttributeID == 2)
                    {
                        this.phyStatsCrcIncorrectCount = DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.PhyStatsCrcIncorrectCount;
                    }
                    else if (this.AttributeID == 3)
                    {
                        this.phyStatsCrcFailCount = DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.PhyStatsCrcFailCount;
                    }
                    else if (this.AttributeID == 4)
                    {
                        this.phyStatsTxDropCount = DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.PhyStatsTxDropCount;
                    }
                    else if (this.AttributeID == 5)
                    {
                        this.phyStatsRxDropCount = DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.PhyStatsRxDropCount;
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
                // HDLC link errors reach the caller instead of becoming false.
                throw ex;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged at Info level and give false without updating
                // _errMessage.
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
            DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.AttributeID = AttributeID;

            // Only attributes 2 to 5 are writable. Attribute 1 and any other number return false
            // before SetRequest.
            if (AttributeID == 2)
            { DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.PhyStatsCrcIncorrectCount = this.phyStatsCrcIncorrectCount; }
            else if (AttributeID == 3)
            { DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.PhyStatsCrcFailCount = this.phyStatsCrcFailCount; }
            else if (AttributeID == 4)
            { DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.PhyStatsTxDropCount = this.phyStatsTxDropCount; }
            else if (AttributeID == 5)
            { DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.PhyStatsRxDropCount = this.phyStatsRxDropCount; }
           
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        /// <summary>
        /// Reset
        /// </summary>
        /// <returns></returns>
        public bool Reset()
        {
            try
            {
                DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.OBISCode = OBISCode;
                // Reset is method 1 of the object, chosen through MethodID rather than
                // AttributeID, and it must be set before the lower-level Reset runs.
                DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.MethodID = 1;
                if (DLMS._classDLMS.ClassPrimePlcPhysicalLayerCounters.Reset())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception)
            {
                // Every exception, HDLCException included, becomes false with no log entry and no
                // change to _errMessage.
                return false;
            }
        }
        #endregion
    }
}
