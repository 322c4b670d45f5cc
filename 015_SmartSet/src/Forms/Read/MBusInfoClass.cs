/*
 * Groups a meter's M-Bus objects into two fixed read batches and reads each batch, one item at a
 * time, through a supplied DLMSOperator. The constructor builds both lists once. ItemList holds
 * the first value, capture time and status for the four channels whose logical names start 0.1 to
 * 0.4. It also holds the profile status and device ID items, but only when Global.metertype is
 * Mt_Amber at construction. ItemList2 holds each channel's second value with its scaler-unit,
 * status and capture time. Read walks ItemList and ReadMBus2 walks ItemList2, both reporting
 * progress through the inherited UpdateProgress, and callers take the results from the same
 * DataItem objects through the public fields and properties.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace SmartSet.Forms.Read
{
    using BLL;

    public class MBusInfoClass : BaseClass
    {
        #region instance vars
        private BaseClass basicStatusClass;
        /// <summary>
        /// Profile status and device ID items for the four channels, where the second field of the
        /// logical name (0.1 to 0.4) selects the channel; FillItemList adds these only on Amber
        /// meters.
        /// </summary>
        private DataItem mbusChannel1ProfileStatus = new DataItem("AMR Profile Status Code M-Bus channel 1", "0.1.96.10.3.255", 1, 2, RegisterType.Enum, "--");
        private DataItem mbusChannel2ProfileStatus = new DataItem("AMR Profile Status Code M-Bus channel 2", "0.2.96.10.3.255", 1, 2, RegisterType.Enum, "--");
        private DataItem mbusChannel3ProfileStatus = new DataItem("AMR Profile Status Code M-Bus channel 3", "0.3.96.10.3.255", 1, 2, RegisterType.Enum, "--");
        private DataItem mbusChannel4ProfileStatus = new DataItem("AMR Profile Status Code M-Bus channel 4", "0.4.96.10.3.255", 1, 2, RegisterType.Enum, "--");
        private DataItem deviceID1 = new DataItem("Device ID 1", "0.1.96.1.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem deviceID2 = new DataItem("Device ID 2", "0.2.96.1.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem deviceID3 = new DataItem("Device ID 3", "0.3.96.1.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem deviceID4 = new DataItem("Device ID 4", "0.4.96.1.0.255", 1, 2, RegisterType.Undefined, "--");
        /// <summary>
        /// Each channel has two logical names, x.24.2.1 and x.24.2.2. Items sharing a logical name
        /// differ only in the fourth constructor argument (2, 3, 4 or 5), which lines up with the
        /// value, scaler-unit, status and capture-time labels. For example, mbusMaster1,
        /// mbusMaster1Status and mbusMaster1CaptureTime all use 0.1.24.2.1.255 with 2, 4 and 5.
        /// </summary>
        private DataItem mbusMaster1 = new DataItem("M-Bus Master Value 1_1", "0.1.24.2.1.255", 4,2, RegisterType.Unsigned, "--");
        public DataItem mbusMaster1Status = new DataItem("M-Bus Master Value 1_1 Status", "0.1.24.2.1.255", 4, 4, RegisterType.Undefined, "--");
        public DataItem mbusMaster1CaptureTime = new DataItem("M-Bus Master Value 1_1 Capture Time", "0.1.24.2.1.255", 4, 5, RegisterType.Undefined, "--");
        /// <summary>
        /// The second value of each channel uses RegisterType.Undefined, not the Unsigned of the
        /// first value, and comes with a scaler-unit item; these four-item groups are read only by
        /// ReadMBus2.
        /// </summary>
        private DataItem mbusMaster2 = new DataItem("M-Bus Master Value 1_2", "0.1.24.2.2.255", 4, 2, RegisterType.Undefined, "--");
        public DataItem mbusMaster2ScalerUnit = new DataItem("M-Bus Master 1_2 Scaler(Unit)", "0.1.24.2.2.255", 4, 3, RegisterType.Undefined, "--");
        public DataItem mbusMaster2Status = new DataItem("M-Bus Master Value 1_2 Status", "0.1.24.2.2.255", 4, 4, RegisterType.Undefined, "--");
        public DataItem mbusMaster2CaptureTime = new DataItem("M-Bus Master Value 1_2 Capture Time", "0.1.24.2.2.255", 4, 5, RegisterType.Undefined, "--");
        private DataItem mbusMaster5 = new DataItem("M-Bus Master Value 2_1", "0.2.24.2.1.255", 4, 2, RegisterType.Unsigned, "--");
        public DataItem mbusMaster5Status = new DataItem("M-Bus Master Value 2_1 Status", "0.2.24.2.1.255", 4, 4, RegisterType.Undefined, "--");
        public DataItem mbusMaster5CaptureTime = new DataItem("M-Bus Master Value 2_1 Capture Time", "0.2.24.2.1.255", 4, 5, RegisterType.Undefined, "--");
        private DataItem mbusMaster6 = new DataItem("M-Bus Master Value 2_2", "0.2.24.2.2.255", 4, 2, RegisterType.Undefined, "--");
        public DataItem mbusMaster6ScalerUnit = new DataItem("M-Bus Master 2_2 Scaler(Unit)", "0.2.24.2.2.255", 4, 3, RegisterType.Undefined, "--");
        public DataItem mbusMaster6Status = new DataItem("M-Bus Master Value 2_2 Status", "0.2.24.2.2.255", 4, 4, RegisterType.Undefined, "--");
        public DataItem mbusMaster6CaptureTime = new DataItem("M-Bus Master Value 2_2 Capture Time", "0.2.24.2.2.255", 4, 5, RegisterType.Undefined, "--");
        private DataItem mbusMaster9 = new DataItem("M-Bus Master Value 3_1", "0.3.24.2.1.255", 4, 2, RegisterType.Unsigned, "--");
        public DataItem mbusMaster9Status = new DataItem("M-Bus Master Value 3_1 Status", "0.3.24.2.1.255", 4, 4, RegisterType.Undefined, "--");
        public DataItem mbusMaster9CaptureTime = new DataItem("M-Bus Master Value 3_1 Capture Time", "0.3.24.2.1.255", 4, 5, RegisterType.Undefined, "--");
        private DataItem mbusMaster10 = new DataItem("M-Bus Master Value 3_2", "0.3.24.2.2.255", 4, 2, RegisterType.Undefined, "--");
        public DataItem mbusMaster10ScalerUnit = new DataItem("M-Bus Master Value 3_2 Scaler(Unit)", "0.3.24.2.2.255", 4, 3, RegisterType.Undefined, "--");
        public DataItem mbusMaster10Status = new DataItem("M-Bus Master Value 3_2 Status", "0.3.24.2.2.255", 4, 4, RegisterType.Undefined, "--");
        public DataItem mbusMaster10CaptureTime = new DataItem("M-Bus Master Value 3_2 Capture Time", "0.3.24.2.2.255", 4, 5, RegisterType.Undefined, "--");
        private DataItem mbusMaster13 = new DataItem("M-Bus Master Value 4_1", "0.4.24.2.1.255", 4, 2, RegisterType.Unsigned, "--");
        public DataItem mbusMaster13Status = new DataItem("M-Bus Master Value 4_1 Status", "0.4.24.2.1.255", 4, 4, RegisterType.Undefined, "--");
        public DataItem mbusMaster13CaptureTime = new DataItem("M-Bus Master Value 4_1 Capture Time", "0.4.24.2.1.255", 4, 5, RegisterType.Undefined, "--");
        private DataItem mbusMaster14 = new DataItem("M-Bus Master Value 4_2", "0.4.24.2.2.255", 4, 2, RegisterType.Undefined, "--");
        public DataItem mbusMaster14ScalerUnit = new DataItem("M-Bus Master 4_2 Scaler(Unit)", "0.4.24.2.2.255", 4, 3, RegisterType.Undefined, "--");
        public DataItem mbusMaster14Status = new DataItem("M-Bus Master Value 4_2 Status", "0.4.24.2.2.255", 4, 4, RegisterType.Undefined, "--");
        public DataItem mbusMaster14CaptureTime = new DataItem("M-Bus Master Value 4_2 Capture Time", "0.4.24.2.2.255", 4, 5, RegisterType.Undefined, "--");
        /// <summary>
        /// The event log and the four control logs are built here, but neither fill method adds
        /// them, so Read and ReadMBus2 leave them untouched.
        /// </summary>
        public DataItem MBusEventLog = new DataItem("M-Bus event log", "0.0.96.11.3.255", 1, 2, RegisterType.Undefined, "--");
        public DataItem MBusControlLog1 = new DataItem("M-Bus control log 1", "0.1.96.11.4.255", 1, 2, RegisterType.Undefined, "--");
        public DataItem MBusControlLog2 = new DataItem("M-Bus control log 2", "0.2.96.11.4.255", 1, 2, RegisterType.Undefined, "--");
        public DataItem MBusControlLog3 = new DataItem("M-Bus control log 3", "0.3.96.11.4.255", 1, 2, RegisterType.Undefined, "--");
        public DataItem MBusControlLog4 = new DataItem("M-Bus control log 4", "0.4.96.11.4.255", 1, 2, RegisterType.Undefined, "--");
        #endregion

        /// <summary>
        /// The two read batches hold references to the field objects as they were at construction,
        /// so replacing a field later, by assignment or through its property, does not change what
        /// Read or ReadMBus2 reads.
        /// </summary>
        private List<DataItem> ItemList = new List<DataItem>();
        private List<DataItem> ItemList2 = new List<DataItem>();
        /// <summary>
        /// Both lists are filled here and never rebuilt, so the meter type FillItemList sees at
        /// this moment fixes the contents of ItemList for the life of the instance.
        /// </summary>
        public MBusInfoClass(BaseClass basicstatus)
        {
            this.basicStatusClass = basicstatus;
            FillItemList();
            FillItem2List();
        }
        /// <summary>
        /// Builds the 16-item second batch as four groups of value, scaler-unit, status and capture
        /// time, one group per channel in channel order.
        /// </summary>
        private void FillItem2List()
        {
            ItemList2.Add(mbusMaster2);
            ItemList2.Add(mbusMaster2ScalerUnit);
            ItemList2.Add(mbusMaster2Status);
            ItemList2.Add(mbusMaster2CaptureTime);

            ItemList2.Add(mbusMaster6);
            ItemList2.Add(mbusMaster6ScalerUnit);
            ItemList2.Add(mbusMaster6Status);
            ItemList2.Add(mbusMaster6CaptureTime);

            ItemList2.Add(mbusMaster10);
            ItemList2.Add(mbusMaster10ScalerUnit);
            ItemList2.Add(mbusMaster10Status);
            ItemList2.Add(mbusMaster10CaptureTime);

            ItemList2.Add(mbusMaster14);
            ItemList2.Add(mbusMaster14ScalerUnit);
            ItemList2.Add(mbusMaster14Status);
            ItemList2.Add(mbusMaster14CaptureTime);

        }
        /// <summary>
        /// Builds the first batch. With Global.metertype equal to Mt_Amber it holds 20 items: 4
        /// profile status, 4 device IDs, 4 values and 8 capture time and status. With any other
        /// type the first 8 are skipped and it holds 12.
        /// </summary>
        private void FillItemList()
        {
            if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                ItemList.Add(mbusChannel1ProfileStatus);
                ItemList.Add(mbusChannel2ProfileStatus);
                ItemList.Add(mbusChannel3ProfileStatus);
                ItemList.Add(mbusChannel4ProfileStatus);

                ItemList.Add(deviceID1);
                ItemList.Add(deviceID2);
                ItemList.Add(deviceID3);
                ItemList.Add(deviceID4);
            }

            
            // All four first values are read before any capture time or status, and each channel's
            // capture time is read before its status.
            ItemList.Add(mbusMaster1);
            ItemList.Add(mbusMaster5);
            ItemList.Add(mbusMaster9);
            ItemList.Add(mbusMaster13);

            ItemList.Add(mbusMaster1CaptureTime);
            ItemList.Add(mbusMaster1Status);
            ItemList.Add(mbusMaster5CaptureTime);
            ItemList.Add(mbusMaster5Status);
            ItemList.Add(mbusMaster9CaptureTime);
            ItemList.Add(mbusMaster9Status);
            ItemList.Add(mbusMaster13CaptureTime);
            ItemList.Add(mbusMaster13Status);
            
        }

        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Reads ItemList in list order. UpdateProgress(1) runs once before the loop and once after
        /// each item, so a 20-item Amber batch makes 21 such calls and a 12-item batch makes 13.
        /// The finally block then calls UpdateProgress(0), whether the loop finished or an item
        /// read threw.
        /// </summary>
        internal void Read(DLMSOperator dlmsoper)
        {
            this.UpdateProgress(1);
            try
            {
                // An exception from any item ends the loop at once and leaves the later items
                // unread; the catch passes it back to the caller, and the finally block still
                // resets progress.
                foreach (DataItem item in ItemList)
                {
                    item.Read(dlmsoper, true);
                    this.UpdateProgress(1);
                }
            }
            catch (Exception ex)
            { throw ex; }
            finally
            { this.UpdateProgress(0); }
        }

        /// <summary>
        /// Uses the same progress pattern as Read over the 16 items of ItemList2, giving 17
        /// UpdateProgress(1) calls on success before the closing UpdateProgress(0); unlike
        /// ItemList, this batch does not depend on meter type.
        /// </summary>
        internal void ReadMBus2(DLMSOperator dlmsoper)
        {
            this.UpdateProgress(1);
            try
            {
                foreach (DataItem item in ItemList2)
                {
                    item.Read(dlmsoper, true);
                    this.UpdateProgress(1);
                }
            }
            catch (Exception ex)
            { throw ex; }
            finally
            { this.UpdateProgress(0); }
        }

        public override int CompareTo(object obj)
        {
            return 0;
        }        

        /// <summary>
        /// Only the items below sit behind properties; the status, capture-time and scaler-unit
        /// items are public fields that callers reach directly.
        /// </summary>
        public DataItem MbusChannel1ProfileStatus { get => mbusChannel1ProfileStatus; set => mbusChannel1ProfileStatus = value; }
        public DataItem MbusChannel2ProfileStatus { get => mbusChannel2ProfileStatus; set => mbusChannel2ProfileStatus = value; }
        public DataItem MbusChannel3ProfileStatus { get => mbusChannel3ProfileStatus; set => mbusChannel3ProfileStatus = value; }
        public DataItem MbusChannel4ProfileStatus { get => mbusChannel4ProfileStatus; set => mbusChannel4ProfileStatus = value; }
        public DataItem DeviceID1 { get => deviceID1; set => deviceID1 = value; }
        public DataItem DeviceID2 { get => deviceID2; set => deviceID2 = value; }
        public DataItem DeviceID3 { get => deviceID3; set => deviceID3 = value; }
        public DataItem DeviceID4 { get => deviceID4; set => deviceID4 = value; }
        public DataItem MbusMaster1 { get => mbusMaster1; set => mbusMaster1 = value; }
        public DataItem MbusMaster2 { get => mbusMaster2; set => mbusMaster2 = value; }
        public DataItem MbusMaster5 { get => mbusMaster5; set => mbusMaster5 = value; }
        public DataItem MbusMaster6 { get => mbusMaster6; set => mbusMaster6 = value; }
        public DataItem MbusMaster9 { get => mbusMaster9; set => mbusMaster9 = value; }
        public DataItem MbusMaster10 { get => mbusMaster10; set => mbusMaster10 = value; }
        public DataItem MbusMaster13 { get => mbusMaster13; set => mbusMaster13 = value; }
        public DataItem MbusMaster14 { get => mbusMaster14; set => mbusMaster14 = value; }
    }
}
