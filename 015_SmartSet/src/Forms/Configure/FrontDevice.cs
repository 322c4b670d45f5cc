/*
 * Loads areas, concentrators and meters from the database into hashtables keyed by id, then builds
 * two indexes on top of them: areaDeviceTable maps an area id to the devices in that area, and
 * concentratorDeviceTable maps a concentrator id to its meters. LoadAllResource runs in a fixed
 * order: clear, read the three record sets, create one empty list per area and per concentrator,
 * then fill those lists, because the fill steps only add to lists that already exist.
 * GetRootDevice and SyncConcentratorMeterTable reconcile these tables with what the DLMS link
 * reports, saving discovered devices to the database and moving meters between lists.
 * FrontDeviceForCydelin04 changes only how meters are built.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using SmartSet.Forms.TUNA;

using Melsazo.DLMS;
using Utils;
using BLL;
using DAL;
using SmartSet;
using System.Linq;
namespace SmartSet.Forms.Configure
{
    public class FrontDevice : DeviceClass
    {
        /// <summary>
        /// Passed to the DeviceClass objects built from database records and to devices discovered
        /// online; only the constructor that takes it sets it.
        /// </summary>
        protected XMLConfig xmlConfig;
        /// <summary>
        /// Concentrator id to a bool flag; InitConcentratorDeviceTable rebuilds it with false for
        /// each concentrator key.
        /// </summary>
        public Hashtable ConcentratorFillTable
        {
            get { return concentratorFillTable; }
            set { concentratorFillTable = value; }
        }

        /// <summary>
        /// Scratch list that is refilled and sorted by DeviceNo before each run of FindDeviceList;
        /// whether it holds meters only or concentrators too depends on which Populate method ran
        /// last.
        /// </summary>
        public List<DeviceClass> DeviceList
        {
            get { return deviceList; }
            set { deviceList = value; }
        }

        public Hashtable ConcentratorTable
        {
            get { return concentratorTable; }
            set { concentratorTable = value; }
        }

        public Hashtable AreaTable
        {
            get { return areaTable; }
            set { areaTable = value; }
        }
        /// <summary>
        /// Area id to the List&lt;DeviceClass&gt; of concentrators and meters in that area. Every
        /// add path here skips a key with no list, so an area's list must exist before its devices
        /// can be placed.
        /// </summary>
        public Hashtable areaDeviceTable = new Hashtable();
        /// <summary>
        /// Concentrator id to the List&lt;DeviceClass&gt; of meters attached to it; a meter whose
        /// concentratorID has no entry is not listed anywhere here.
        /// </summary>
        public Hashtable concentratorDeviceTable = new Hashtable();
        private Hashtable concentratorFillTable = new Hashtable();
        private List<DeviceClass> deviceList = new List<DeviceClass>();
        /// <summary>
        /// Area id to AreaClass; GetAreas also adds key 0 named Const.S_None so devices with areaID
        /// 0 get an area list.
        /// </summary>
        public Hashtable areaTable = new Hashtable();
        /// <summary>
        /// Concentrator database iD to its DeviceClass.
        /// </summary>
        public Hashtable concentratorTable = new Hashtable();
        /// <summary>
        /// Meter database iD to its DeviceClass.
        /// </summary>
        public Hashtable meterTable = new Hashtable();
        /// <summary>
        /// Leaves every table empty and xmlConfig null; nothing is loaded until LoadAllResource is
        /// called.
        /// </summary>
        public FrontDevice()
        {

        }
        public FrontDevice(XMLConfig xmlconfig)
        {
            xmlConfig = xmlconfig;
            LoadAllResource();
        }

        public void LoadAllResource()
        {
            // Clearing first makes a reload repeatable: Hashtable.Add throws on a key already
            // present, so the loaders and index builders below would fail on a second run.
            ClearAllResource();
            GetAllDeviceFromDB(xmlConfig);
            // Needs the areas just loaded, and must run before FillDeviceHashTable, whose adds
            // skip areas without a list.
            InitAreaDeviceTable();
            InitConcentratorDeviceTable();
            FillDeviceHashTable();
        }

        private void ClearAllResource()
        {
            ClearDeviceHashtable();
            ClearMeters();
            ClearConcentrators();
            ClearAreas();
        }

        private void ClearMeters()
        {
            if (meterTable != null)
            {
                meterTable.Clear();
            }
        }

        private void ClearConcentrators()
        {
            if (concentratorTable != null)
            {
                concentratorTable.Clear();
            }
        }

        private void ClearAreas()
        {
            if (areaTable != null)
            {
                areaTable.Clear();
            }
        }

        private void ClearDeviceHashtable()
        {
            ClearAreaDeviceHashTable();
            ClearConcentratorDeviceHashTable();
        }

        private void ClearAreaDeviceHashTable()
        {
            if (areaDeviceTable != null)
            {
                areaDeviceTable.Clear();
            }
        }

        private void ClearConcentratorDeviceHashTable()
        {
            if (concentratorDeviceTable != null)
            {
                concentratorDeviceTable.Clear();
            }
        }

        /// <summary>
        /// Creates one empty list per area key; it relies on areaDeviceTable being empty, since Add
        /// throws on a repeated key.
        /// </summary>
        private void InitAreaDeviceTable()
        {
            if (areaTable != null && areaDeviceTable != null)
            {
                foreach (DictionaryEntry de in areaTable)
                {
                    areaDeviceTable.Add(de.Key, new List<DeviceClass>());
                }
            }
        }

        private void FillDeviceHashTable()
        {
            FillAreaDeviceHashTable();
            FillConcentratorHashTable();
        }

        /// <summary>
        /// Each meter is added to its concentrator's list and gets ConcentratorNo and Parent set; a
        /// meter whose concentratorID has no list is not added but still passes through
        /// PopulateConcentratorNo.
        /// </summary>
        private void FillConcentratorHashTable()
        {
            foreach (DictionaryEntry de in meterTable)
            {
                DeviceClass devClass = (DeviceClass)de.Value;
                AddMeterToConcentratorHashTable(devClass);
            }
        }

        /// <summary>
        /// The Contains check keeps a meter from being listed twice when this is called again for a
        /// meter already present, as ChangeMeterConcentrator and AddMeter can do.
        /// </summary>
        private void AddMeterToConcentratorHashTable(DeviceClass device)
        {
            if (device != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)concentratorDeviceTable[device.concentratorID];
                if (list != null && !list.Contains(device))
                {
                    list.Add(device);
                }
                PopulateConcentratorNo(device);
            }
            
        }

        /// <summary>
        /// Concentrators are added before meters, so within an area list concentrators come first;
        /// a device whose areaID has no list is left out. The concentrator pass skips devices
        /// already listed, while the meter pass adds without that check.
        /// </summary>
        private void FillAreaDeviceHashTable()
        {
            foreach (DictionaryEntry de in concentratorTable)
            {
                DeviceClass devClass = (DeviceClass)de.Value;
                if (devClass != null)
                {
                    List<DeviceClass> list = (List<DeviceClass>)areaDeviceTable[devClass.areaID];
                    if (list != null && !list.Contains(devClass))
                    {
                        list.Add(devClass);
                    }
                }
            }
            foreach (DictionaryEntry de in meterTable)
            {
                DeviceClass devClass = (DeviceClass)de.Value;
                if (devClass != null)
                {
                    List<DeviceClass> list = (List<DeviceClass>)areaDeviceTable[devClass.areaID];
                    if (list != null)
                    {
                        list.Add(devClass);
                    }
                }
            }
        }

        private void AddDeviceToContratorTable(DeviceClass device)
        {
            if (device != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)concentratorTable[device.concentratorID];
                if (list != null)
                {
                    list.Add(device);
                }
            }
        }

        private void AddDeviceToAreaTable(DeviceClass device)
        {
            if (device != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)areaDeviceTable[device.areaID];
                if (list != null)
                {
                    list.Add(device);
                }
            }
        }
        /// <summary>
        /// Each loader creates Global.dbaccess on first use if it is still null.
        /// </summary>
        private void GetAllDeviceFromDB(XMLConfig xmlConfig)
        {
            GetAreas();
            GetConcentrators();
            GetMeters();
        }

        /// <summary>
        /// Virtual so FrontDeviceForCydelin04 can choose the meter class. A TunaMeterClass is built
        /// only when the global meter type is Mt_TuNa with sub-type ms_Diamond, otherwise a plain
        /// DeviceClass; fields the constructor does not take are copied after construction. A
        /// repeated record iD makes meterTable.Add throw and stops the load.
        /// </summary>
        protected virtual void GetMeters()
        {
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            List<DeviceRecord> meterlist = Global.dbaccess.GetMeters();
            if (meterTable != null && meterlist != null)
            {
                foreach(DeviceRecord record in meterlist)
                {
                    DeviceClass deviceClass = null;
                    if (Global.metertype == EN_MeterType.Mt_TuNa && Global.meterSubType == EN_MeterSubType.ms_Diamond)
                    {
                        deviceClass = new TunaMeterClass(record.deviceNo, record.accountNo, record.address, record.name, record.concentratorID, record.areaID, record.deviceType, record.sapId, xmlConfig);
                    }
                    else
                    {
                        deviceClass = new DeviceClass(record.deviceNo, record.accountNo, record.address, record.name, record.concentratorID, record.areaID, record.deviceType, record.sapId, xmlConfig);
                    }
                    deviceClass.iD = record.iD;
                    deviceClass.LowerAddr = record.lowerAddr;
                    deviceClass.ipAddr = record.ipAddr;
                    deviceClass.remoteConnType = record.remoteConnType;
                    deviceClass.port = record.port;
                    
                    meterTable.Add(record.iD, deviceClass);
                }
            }
        }

        private void GetConcentrators()
        {
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            List<DeviceClass> list = Global.dbaccess.GetConcentrators(xmlConfig);
            if (concentratorTable != null && list != null)
            {
                foreach (DeviceClass device in list)
                {
                    // Concentrators hang directly under this object; meters get their Parent later
                    // from PopulateConcentratorNo, and only when they belong to a concentrator.
                    device.Parent = this;
                    concentratorTable.Add(device.iD, device);
                }
            }
        }

        private void GetAreas()
        {
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            List<AreaClass> arealist = Global.dbaccess.GetAreas();
            if (areaTable != null)
            {
                foreach (AreaClass area in arealist)
                {
                    areaTable.Add(area.iD, area);
                }
                // Key 0 is the entry for devices without an area; InitAreaDeviceTable gives it a
                // list like any other area.
                areaTable.Add(0, new AreaClass(0,Const.S_None));
            }
        }

        /// <summary>
        /// Not part of LoadAllResource: loads the full device list with an empty filter, makes each
        /// device a child of this object, places it in its area list, and lets it load its own
        /// children from areaDeviceTable. The area lists must already exist, or devices are placed
        /// in no area.
        /// </summary>
        public void InitChildDevices(XMLConfig xmlConfig)
        {
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            List<DeviceClass> list = Global.dbaccess.GetDeviceList(string.Empty,xmlConfig);
            if (list != null)
            {
                foreach (DeviceClass deviceClass in list)
                {
                    childDeviceList.Add(deviceClass);
                    deviceClass.Parent = this;
                    List<DeviceClass> arealist = (List<DeviceClass>)areaDeviceTable[deviceClass.areaID];
                    if (arealist != null)
                    {
                        arealist.Add(deviceClass);
                    }
                    deviceClass.InitChildDevices(areaDeviceTable, xmlConfig);
                }
            }
        }

        /// <summary>
        /// Rebuilds both concentrator-keyed tables from concentratorTable: one empty meter list and
        /// one false flag per concentrator id.
        /// </summary>
        private void InitConcentratorDeviceTable()
        {
            concentratorFillTable.Clear();
            if (concentratorDeviceTable != null && concentratorTable != null)
            {
                concentratorDeviceTable.Clear();
                foreach (DictionaryEntry de in concentratorTable)
                {
                    concentratorDeviceTable.Add(de.Key, new List<DeviceClass>());
                    concentratorFillTable.Add(de.Key, false);
                }
            }
        }

        /// <summary>
        /// Uses the same DeviceNo.CompareTo as FindDeviceList, so the sort order and the binary
        /// search agree; changing the comparison in one place only would make lookups miss.
        /// </summary>
        private int CompareByNo(DeviceClass x, DeviceClass y)
        {
            if (x.DeviceNo.CompareTo(y.DeviceNo) > 0)
            {
                return 1;
            }
            else if(x.DeviceNo.CompareTo(y.DeviceNo) < 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same pairing for conInfoList and FindConInfoList; it must sort the NUL-trimmed
        /// addresses, or they would not compare equal to device numbers.
        /// </summary>
        private int CompareByConInfoNo(ConInfo x, ConInfo y)
        {
            if (x.ConAddress.CompareTo(y.ConAddress) > 0)
            {
                return 1;
            }
            else if (x.ConAddress.CompareTo(y.ConAddress) < 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Servers last reported online by the DLMS operator; after GetRootDevice it holds
        /// NUL-trimmed addresses sorted for FindConInfoList.
        /// </summary>
        public List<ConInfo> conInfoList = new List<ConInfo>();
        /// <summary>
        /// Reconciles root devices with the servers the DLMS link reports. A reported device that
        /// is known is detached from any concentrator and, if it was offline, marked online,
        /// bringing a concentrator's meters online with it; an unknown address is saved as a new
        /// concentrator named New DCU. Afterwards each online root device missing from the report
        /// goes offline, together with a concentrator's meters.
        /// </summary>
        public void GetRootDevice(DLMSOperator dlmsOper)
        {
            conInfoList = dlmsOper.GetOnlineServer();

            // deviceList must hold both concentrators and meters and be sorted with CompareByNo
            // before any FindDeviceList call.
            PopulateDeviceList();
            deviceList.Sort(CompareByNo);
            foreach (ConInfo cinfo in conInfoList)
            {
                // NUL characters are stripped from both ends of the reported address before it is
                // matched against device numbers.
                string foundno = cinfo.ConAddress.Trim('\0');
                DeviceClass device = FindDeviceList(foundno);
                if (device != null)
                {
                    // Both branches detach a device with a nonzero concentratorID through
                    // ChangeParentConcentratorID, which removes it from the old list, sets
                    // concentratorID to 0 and saves it.
                    if (device.IsOnline)
                    {
                        if (device.concentratorID > 0)
                        {
                            ChangeParentConcentratorID(device, 0);
                        }
                    }
                    else
                    {
                        device.IsOnline = true;
                        if (device.concentratorID > 0)
                        {
                            ChangeParentConcentratorID(device, 0);
                        }
                        // Only a device that was offline spreads online status to its meters; an
                        // already online concentrator leaves its meters as they are.
                        if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                        {
                            SetConcentratorDeviceListOnline(device, true);
                        }
                    }
                }
                else
                {
                    // The new device gets area 0, concentrator 0 and sap id 1; AddNewDevice keeps
                    // it only if the database returns an id above 0.
                    DeviceClass newdevice = null;
                    newdevice = new DeviceClass(foundno, "", "", "New DCU", 0, 0, EN_DeviceType.dt_Concentrator,
                        1, xmlConfig);
                    newdevice.IsOnline = true;
                    newdevice.Parent = this;
                    AddNewDevice(newdevice);
                }
            }
            // Each element is read, changed and stored back, which keeps the trim even if ConInfo
            // is a value type, where changing the copy alone would be lost.
            for (int i = 0; i < conInfoList.Count; i++)
            {
                ConInfo ci = conInfoList[i];
                ci.ConAddress = ci.ConAddress.Trim('\0');
                conInfoList[i] = ci;
            }
            // Sorting after the trim lets FindConInfoList binary-search by device number.
            conInfoList.Sort(CompareByConInfoNo);
            List<DeviceClass> roots = GetRootDeviceList();
            foreach (DeviceClass device in roots)
            {
                // Offline the device which is not found among the online servers.
                if (device.IsOnline)
                {
                    // FindConInfoList returns a ConInfo with an empty address when nothing
                    // matches, so an empty address here means the device was not reported.
                    if (string.IsNullOrEmpty(FindConInfoList(device.DeviceNo).ConAddress))
                    {
                        device.IsOnline = false;
                        if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                        {
                            SetConcentratorDeviceListOnline(device, false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the concentrators-and-meters list searched by GetRootDevice;
        /// PopulateMeterDeviceList builds the meters-only list.
        /// </summary>
        private void PopulateDeviceList()
        {
            if (deviceList != null)
            {
                deviceList.Clear();
                foreach (DictionaryEntry de in concentratorTable)
                {
                    deviceList.Add((DeviceClass)de.Value);
                }
                foreach (DictionaryEntry de in meterTable)
                {
                    deviceList.Add((DeviceClass)de.Value);
                }
            }
        }

        /// <summary>
        /// Does nothing when Global.dbaccess is null or the database returns an id of 0 or less;
        /// otherwise the device is stored under that id in concentratorTable or meterTable and
        /// indexed there.
        /// </summary>
        private void AddNewDevice(DeviceClass newdevice)
        {

            if (newdevice != null && Global.dbaccess != null)
            {
                int iD = Global.dbaccess.AddDeviceInDB(newdevice);
                if (iD > 0)
                {
                    newdevice.iD = iD;
                    if (newdevice.DeviceType == EN_DeviceType.dt_Concentrator)
                    {
                        AddConcentrator(newdevice);
                    }
                    else
                    {
                        AddMeter(newdevice);
                    }
                }

            }

        }

        /// <summary>
        /// The device leaves its old list before concentratorID is cleared, because that lookup
        /// uses the old id; the change is saved only when a database connection exists.
        /// </summary>
        private void ChangeParentConcentratorID(DeviceClass device, int parentconcentratorid)
        {
            RemoveDeviceFromConcentratorTable(device);

            device.concentratorID = 0;
            if (Global.dbaccess != null)
            {
                Global.dbaccess.UpdateDeviceInDB(device);
            }
        }

        private void RemoveDeviceFromConcentratorTable(DeviceClass device)
        {
            if (device != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)concentratorDeviceTable[device.concentratorID];
                if (list != null)
                {
                    list.Remove(device);
                }
            }
        }

        /// <summary>
        /// Binary search over conInfoList, which must already be trimmed and sorted by
        /// CompareByConInfoNo. Example: addresses A1, B2, C3 and deviceno B2 give min 0, max 2, mid
        /// 1, which matches and returns B2. With no match the result is a new ConInfo with an empty
        /// ConAddress.
        /// </summary>
        private ConInfo FindConInfoList(string deviceno)
        {
            int min = 0;
            int max = conInfoList.Count - 1;
            ConInfo dummy = new ConInfo();
            dummy.ConAddress = "";
            while (min <= max)
            {
                int mid = (min + max) / 2;
                try
                {
                    if (conInfoList[mid].ConAddress.CompareTo(deviceno) > 0)
                    {
                        max = mid - 1;
                    }
                    else if (conInfoList[mid].ConAddress.CompareTo(deviceno) < 0)
                    {
                        min = mid + 1;
                    }
                    else
                    {
                        return conInfoList[mid];
                    }

                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
            return dummy;
        }
        /// <summary>
        /// Looks up the meter list by the concentrator's own iD, not its concentratorID, and sets
        /// each meter's online flag; going offline also resets connected to NotConnected, going
        /// online leaves it as it is.
        /// </summary>
        private void SetConcentratorDeviceListOnline(DeviceClass device,bool p)
        {
            if (device == null)
            {
                return;
            }
            List<DeviceClass> list = (List<DeviceClass>)concentratorDeviceTable[device.iD];
            if (list != null)
            {
                foreach(DeviceClass dl in list)
                {
                    dl.IsOnline = p;
                    if (!p)
                    {
                        dl.connected = ConnectResult.NotConnected;
                    }
                }
            }
        }

        /// <summary>
        /// Marks each root device offline and disconnected; meters under a concentrator are reached
        /// only through SetConcentratorDeviceListOnline on that concentrator.
        /// </summary>
        public void SetChildDeviceOffline()
        {
            List<DeviceClass> roots = GetRootDeviceList();
            if (roots != null)
            {
                foreach (DeviceClass dev in roots)
                {

                    dev.IsOnline = false;
                    dev.connected = ConnectResult.NotConnected;
                    if (dev.DeviceType == EN_DeviceType.dt_Concentrator)
                    {
                        SetConcentratorDeviceListOnline(dev, false);
                    }
                }
            }
        }
        /// <summary>
        /// Binary search over deviceList, which must be sorted by CompareByNo at that moment;
        /// returns null when no DeviceNo matches.
        /// </summary>
        private DeviceClass FindDeviceList(string deviceno)
        {
            int min = 0;
            int max = deviceList.Count - 1;
            while (min <= max)
            {
                int mid = (min + max) / 2;
                try
                {
                    if (deviceList[mid].DeviceNo.CompareTo(deviceno) > 0)
                    {
                        max = mid - 1;
                    }
                    else if (deviceList[mid].DeviceNo.CompareTo(deviceno) < 0)
                    {
                        min = mid + 1;
                    }
                    else
                    {
                        return deviceList[mid];
                    }

                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
            return null;
        }
        /// <summary>
        /// Roots are devices with concentratorID 0 from both tables, concentrators first; a new
        /// list is built on each call.
        /// </summary>
        public List<DeviceClass> GetRootDeviceList()
        {
            List<DeviceClass> list = new List<DeviceClass>();
            foreach (DictionaryEntry de in concentratorTable)
            {
                DeviceClass device = (DeviceClass)de.Value;
                if (device.concentratorID == 0)
                {
                    list.Add(device);
                }
            }
            foreach (DictionaryEntry de in meterTable)
            {
                DeviceClass device = (DeviceClass)de.Value;
                if (device.concentratorID == 0)
                {
                    list.Add(device);
                }
            }
            return list;
        }



        /// <summary>
        /// A repeated iD makes areaTable.Add throw before areaDeviceTable changes, so the two
        /// tables stay in step.
        /// </summary>
        internal void AddArea(AreaClass areaClass)
        {
            if (areaClass != null)
            {
                areaTable.Add(areaClass.iD, areaClass);
                areaDeviceTable.Add(areaClass.iD, new List<DeviceClass>());
            }
        }

        /// <summary>
        /// Repeats are allowed: each table is added to only when the id is absent, and the area
        /// list skips a device already present.
        /// </summary>
        internal void AddConcentrator(DeviceClass deviceClass)
        {
            if (deviceClass != null)
            {
                if (!concentratorTable.Contains(deviceClass.iD))
                {
                    concentratorTable.Add(deviceClass.iD, deviceClass);
                }
                if (!concentratorDeviceTable.Contains(deviceClass.iD))
                {
                    concentratorDeviceTable.Add(deviceClass.iD, new List<DeviceClass>());
                }
                AddDeviceToAreaHashtable(deviceClass);
            }
        }

        private void AddDeviceToAreaHashtable(DeviceClass device)
        {
            if (device != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)areaDeviceTable[device.areaID];
                if (list != null && !list.Contains(device))
                {
                    list.Add(device);
                }
            }
        }

        /// <summary>
        /// The caller must already have set deviceclass.areaID to the new area and pass the old id;
        /// the device leaves the old list and is appended to the new one without a duplicate check.
        /// </summary>
        internal void ChangeDeviceArea(int oldareaid, DeviceClass deviceclass)
        {
            if (areaDeviceTable != null && deviceclass != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)areaDeviceTable[oldareaid];
                if (list != null)
                {
                    list.Remove(deviceclass);
                }
                list = (List<DeviceClass>)areaDeviceTable[deviceclass.areaID];
                if (list != null)
                {
                    list.Add(deviceclass);
                }
            }
        }

        /// <summary>
        /// Removes the concentrator and its meter list; the meters stay in meterTable with their
        /// old concentratorID, so ConcentratorIsEmpty is the check for whether any are attached.
        /// </summary>
        internal void DelConcentrator(DeviceClass device)
        {
            if (device != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)areaDeviceTable[device.areaID];
                if (list != null)
                {
                    list.Remove(device);
                }
                concentratorTable.Remove(device.iD);
                concentratorDeviceTable.Remove(device.iD);
            }
        }

        /// <summary>
        /// True when the id has no list or an empty one, so an unknown id counts as empty.
        /// </summary>
        internal bool ConcentratorIsEmpty(int id)
        {
            List<DeviceClass> list = (List<DeviceClass>)concentratorDeviceTable[id];
            return (list == null || list.Count == 0);
        }

        /// <summary>
        /// Removes the area and its device list; devices keep their areaID.
        /// </summary>
        internal void DelArea(AreaClass area)
        {
            if (area != null)
            {
                areaTable.Remove(area.iD);
                areaDeviceTable.Remove(area.iD);
            }
        }

        /// <summary>
        /// Removes the meter from its concentrator list, its area list and meterTable, each looked
        /// up by the meter's current ids.
        /// </summary>
        internal void DelMeter(DeviceClass device)
        {
            if (device != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)concentratorDeviceTable[device.concentratorID];
                if (list != null)
                {
                    list.Remove(device);
                }
                List<DeviceClass> arealist = (List<DeviceClass>)areaDeviceTable[device.areaID];
                if (arealist != null)
                {
                    arealist.Remove(device);
                }
                meterTable.Remove(device.iD);
            }
        }

        /// <summary>
        /// meterTable.Add throws on an existing iD before any index changes; otherwise the meter is
        /// indexed under its concentrator, which also sets ConcentratorNo and Parent, and under its
        /// area.
        /// </summary>
        internal void AddMeter(DeviceClass device)
        {
            if (device != null)
            {
                meterTable.Add(device.iD, device);
                AddMeterToConcentratorHashTable(device);
                AddDeviceToAreaHashtable(device);
            }
        }

        /// <summary>
        /// Expects device.concentratorID to hold the new id already; the meter leaves the old list
        /// and is re-added through AddMeterToConcentratorHashTable, which also refreshes
        /// ConcentratorNo and Parent.
        /// </summary>
        internal void ChangeMeterConcentrator(int oldconcentratorid, DeviceClass device)
        {
            if (concentratorDeviceTable != null && device != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)concentratorDeviceTable[oldconcentratorid];
                if (list != null)
                {
                    list.Remove(device);
                }
                AddMeterToConcentratorHashTable(device);
            }
        }

        /// <summary>
        /// Brings the tables in line with the meter list read from a concentrator. All its listed
        /// meters go offline first; each reported meter, found by logical device name, is moved
        /// under this concentrator and its area, given the reported SapId, marked online and saved,
        /// and unknown names are saved as new meters. Meters no longer reported stay offline but
        /// keep their concentratorID.
        /// </summary>
        internal void SyncConcentratorMeterTable(DeviceClass dcu)
        {
            if (dcu != null)
            {
                if (dcu.meterParamList != null)
                {
                    // Only meters are searched, so a reported name equal to a concentrator's
                    // number does not match that concentrator.
                    PopulateMeterDeviceList();
                    deviceList.Sort(CompareByNo);
                    //Set all meters which connect with dcu to offline.
                    SetConcentratorDeviceListOnline(dcu, false);
                    foreach (MeterParamEntry mpe in dcu.meterParamList)
                    {
                        string metername = Global.OctetStringToString(mpe.LogicalDevName);
                        DeviceClass meter = FindDeviceList(metername);
                        if (meter != null)
                        {
                            int oldconcentratorid = meter.concentratorID;
                            int oldareaid = meter.areaID;
                            meter.concentratorID = dcu.iD;
                            meter.SapId = mpe.SapId;
                            meter.areaID = dcu.areaID;
                            meter.IsOnline = true;
                            // The list moves below happen only with a database connection, while
                            // the in-memory fields above change in either case.
                            if (Global.dbaccess != null)
                            {
                                Global.dbaccess.UpdateDeviceInDB(meter);
                                // The moves use the saved old ids, since the device fields were
                                // overwritten above.
                                if (oldconcentratorid != dcu.iD)
                                {
                                    ChangeMeterConcentrator(oldconcentratorid, meter);
                                }
                                if (oldareaid != dcu.areaID)
                                {
                                    ChangeMeterArea(oldareaid, meter);
                                }
                            }
                            
                        }
                        else
                        {
                            DeviceClass newdevice = new DeviceClass(Global.OctetStringToString(mpe.LogicalDevName),
                                "", "", "Discovered meter", dcu.iD, dcu.areaID, EN_DeviceType.dt_Meter,
                                mpe.SapId,xmlConfig);
                            newdevice.LowerAddr = "256";
                            newdevice.Parent = dcu;
                            if (Global.dbaccess != null)
                            {
                                // An id of 0 or less leaves the new meter out of every table.
                                newdevice.iD = Global.dbaccess.AddDeviceInDB(newdevice);
                                if (newdevice.iD > 0)
                                {
                                    newdevice.IsOnline = true;
                                    AddMeter(newdevice);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Like ChangeDeviceArea, but the meter is re-added through AddDeviceToAreaHashtable, which
        /// skips it if already listed.
        /// </summary>
        private void ChangeMeterArea(int oldareaid, DeviceClass device)
        {
            if (areaDeviceTable != null && device != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)areaDeviceTable[oldareaid];
                if (list != null)
                {
                    list.Remove(device);
                }
                AddDeviceToAreaHashtable(device);
            }
        }

        private void PopulateMeterDeviceList()
        {
            if (deviceList != null)
            {
                deviceList.Clear();
                foreach (DictionaryEntry de in meterTable)
                {
                    deviceList.Add((DeviceClass)de.Value);
                }
            }
        }

        /// <summary>
        /// Acts only on meters with a positive concentratorID, and expects that concentrator to be
        /// present in concentratorTable.
        /// </summary>
        internal void PopulateConcentratorNo(DeviceClass device)
        {
            if (device != null && device.DeviceType == EN_DeviceType.dt_Meter && device.concentratorID > 0)
            {
                DeviceClass deviceClass = (DeviceClass)concentratorTable[device.concentratorID];
                device.ConcentratorNo = deviceClass.DeviceNo;
                device.Parent = deviceClass;
            }
        }

        /// <summary>
        /// Returns the DeviceNo of the first meter under concentrator ID whose sapId equals SapId,
        /// or an empty string when none matches; ID must have a list in concentratorDeviceTable.
        /// </summary>
        internal string GetSubDeviceNo(int ID, ushort SapId)
        {
            if (concentratorDeviceTable != null)
            {
               foreach (DeviceClass device in (List<DeviceClass>)concentratorDeviceTable[ID])
                {
                    if (device.sapId == SapId)
                    {
                        return device.DeviceNo;
                    }
                }
            }
            return "";
        }
    }
    /// <summary>
    /// Same loading and bookkeeping as FrontDevice, with only GetMeters replaced.
    /// </summary>
    public class FrontDeviceForCydelin04 : FrontDevice
    {
        public FrontDeviceForCydelin04()
            : base()
        {
            
        }
        /// <summary>
        /// base(xmlconfig) calls LoadAllResource, and since GetMeters is virtual the override below
        /// is the one used during that call.
        /// </summary>
        public FrontDeviceForCydelin04(XMLConfig xmlconfig)
            : base(xmlconfig)
        {

        }
       /// <summary>
       /// Builds each meter as TunaMeterClass regardless of Global.metertype; the field copying and
       /// the duplicate-iD behaviour match the base GetMeters.
       /// </summary>
       protected  override void GetMeters()
        {
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            List<DeviceRecord> meterlist = Global.dbaccess.GetMeters();
            if (meterTable != null && meterlist != null)
            {
                foreach(DeviceRecord record in meterlist)
                {
                    DeviceClass deviceClass = null;
                    deviceClass = new TunaMeterClass(record.deviceNo, record.accountNo, record.address, record.name, record.concentratorID, record.areaID, record.deviceType, record.sapId, xmlConfig);
                    deviceClass.iD = record.iD;
                    deviceClass.LowerAddr = record.lowerAddr;
                    deviceClass.ipAddr = record.ipAddr;
                    deviceClass.remoteConnType = record.remoteConnType;
                    deviceClass.port = record.port;
                    
                    meterTable.Add(record.iD, deviceClass);
                }
            }
        }
    }
}
