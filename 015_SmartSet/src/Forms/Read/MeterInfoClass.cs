/*
 * Reads a fixed set of fifteen meter identification, firmware version and profile status items
 * from the meter through a supplied DLMSOperator; all fifteen are built with 1 and 2 as the third
 * and fourth DataItem arguments. The constructor fills ItemList once, and Read walks it in order
 * while reporting progress through the inherited UpdateProgress. Callers pick the results from the
 * same DataItem objects through the properties.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace SmartSet.Forms.Read
{
    using BLL;

    public class MeterInfoClass : BaseClass
    {
        #region instance vars
        private BaseClass basicStatusClass;
        private DataItem amrProfileStatusCode = new DataItem("AMR Profile Status", "0.0.96.10.2.255", 1, 2, RegisterType.Enum, "--");
        private DataItem logicalDeviceName = new DataItem("COSEM Logical Device Name", "0.0.42.0.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem meterSerial = new DataItem("Device ID 1", "0.0.96.1.0.255", 1, 2, RegisterType.Undefined, "--");
        /// <summary>
        /// equipIdentifer and commModuleVerIdentifer are the only items here that pass an extra
        /// true argument to DataItem.
        /// </summary>
        private DataItem equipIdentifer = new DataItem("Device ID 2", "0.0.96.1.1.255", 1, 2, RegisterType.Undefined, "--", true);
        private DataItem locationInfo = new DataItem("Device ID 4", "0.0.96.1.3.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem hardwareIdentifer = new DataItem("Device ID 5", "0.0.96.1.4.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem initialInfo = new DataItem("Device ID 8", "0.0.96.1.7.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem deviceOrderInfo = new DataItem("Device ID 9", "0.0.96.1.8.255", 1, 2, RegisterType.Undefined, "--");
        /// <summary>
        /// Each property returns the item whose logical name is set here, whatever its display
        /// label says; for example, CoreImageIdentifer reads 1.0.0.2.0.255 and CoreFirmwareVer
        /// reads 1.0.0.2.8.255.
        /// </summary>
        private DataItem coreImageIdentifer = new DataItem("Core Active firmware version", "1.0.0.2.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem coreFirmwareVer = new DataItem("Core Image identification", "1.0.0.2.8.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem moduleVerIdentifer = new DataItem("Module Active firmware version", "1.1.0.2.0.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem moduleActFirmwareVer = new DataItem("Module Version identification", "1.1.0.2.8.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem commModuleVerIdentifer = new DataItem("Communication Module Version Identification", "1.2.0.2.0.255", 1, 2, RegisterType.Undefined, "--", true);
        private DataItem commModuleActFirmwareVer = new DataItem("Communication Module Active Firmware Version", "1.2.0.2.8.255", 1, 2, RegisterType.Undefined, "--");
        private DataItem p1DsmrVer = new DataItem("P1 port DSMR version", "1.3.0.2.8.255", 1, 2, RegisterType.Undefined, "--");
        #endregion

        /// <summary>
        /// A setter replaces only the field, while ItemList keeps the object added in the
        /// constructor, so an item assigned after construction is not read by Read.
        /// </summary>
        public DataItem AmrProfileStatusCode { get => amrProfileStatusCode; set => amrProfileStatusCode = value; }
        public DataItem LogicalDeviceName { get => logicalDeviceName; set => logicalDeviceName = value; }
        public DataItem MeterSerial { get => meterSerial; set => meterSerial = value; }
        public DataItem EquipIdentifer { get => equipIdentifer; set => equipIdentifer = value; }
        public DataItem LocationInfo { get => locationInfo; set => locationInfo = value; }
        public DataItem HardwareIdentifer { get => hardwareIdentifer; set => hardwareIdentifer = value; }
        public DataItem InitialInfo { get => initialInfo; set => initialInfo = value; }
        public DataItem DeviceOrderInfo { get => deviceOrderInfo; set => deviceOrderInfo = value; }
        public DataItem CoreImageIdentifer { get => coreImageIdentifer; set => coreImageIdentifer = value; }
        public DataItem CoreFirmwareVer { get => coreFirmwareVer; set => coreFirmwareVer = value; }
        public DataItem ModuleVerIdentifer { get => moduleVerIdentifer; set => moduleVerIdentifer = value; }
        public DataItem ModuleActFirmwareVer { get => moduleActFirmwareVer; set => moduleActFirmwareVer = value; }
        public DataItem CommModuleVerIdentifer { get => commModuleVerIdentifer; set => commModuleVerIdentifer = value; }
        public DataItem CommModuleActFirmwareVer { get => commModuleActFirmwareVer; set => commModuleActFirmwareVer = value; }
        public DataItem P1DsmrVer { get => p1DsmrVer; set => p1DsmrVer = value; }

        private List<DataItem> ItemList = new List<DataItem>();
        public MeterInfoClass(BaseClass basicstatus)
        {
            this.basicStatusClass = basicstatus;
            FillItemList();            
        }

        /// <summary>
        /// Adds all fifteen items with no condition; the list order is the read order, starting
        /// with the profile status and the logical device name.
        /// </summary>
        private void FillItemList()
        {
            ItemList.Add(amrProfileStatusCode);
            ItemList.Add(logicalDeviceName);
            ItemList.Add(meterSerial);
            ItemList.Add(equipIdentifer);
            ItemList.Add(locationInfo);
            ItemList.Add(hardwareIdentifer);
            
            ItemList.Add(initialInfo);
            ItemList.Add(deviceOrderInfo);
            ItemList.Add(coreImageIdentifer);
            ItemList.Add(coreFirmwareVer);
            ItemList.Add(moduleVerIdentifer);
            ItemList.Add(moduleActFirmwareVer);
            ItemList.Add(commModuleVerIdentifer);
            ItemList.Add(commModuleActFirmwareVer);
            ItemList.Add(p1DsmrVer);            
        }

        /// <summary>
        /// Reads every item in list order. Progress gets UpdateProgress(1) before the loop and
        /// after each item, 16 calls for the 15 items, then UpdateProgress(0) from the finally
        /// block even when a read throws. A throw stops the loop, leaves the remaining items unread
        /// and reaches the caller.
        /// </summary>
        internal void Read(DLMSOperator dlmsoper)
        {            
            this.UpdateProgress(1);
            try
            {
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

        public bool Set()
        {
            return true;
        }

        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            return 0;
        }        
    }
}
