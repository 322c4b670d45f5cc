/*
 * Holds one configured meter or concentrator in the tool's device tree and runs all DLMS traffic
 * to it through a DLMSOperator supplied by the caller. The constructors fill identity and
 * addressing fields, and InitChildDevices builds the parent/child tree from the database and files
 * each child into per-area lists. The connect family writes association and transport parameters
 * into the operator according to the communication type, opens the link and stores the outcome in
 * connected. Once a link is up, the Read/Set methods point the operator's shared classData object
 * at an OBIS code and attribute or method, run the request and copy the result into this object's
 * lists. Because all of them reuse that one classData object, each method sets OBISCode and
 * AttributeID or MethodID itself right before acting, and those settings stay in place until the
 * next call replaces them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using BLL;
using DAL;
using SmartSet.Forms;
using Melsazo.DLMS;
using Melsazo;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Marked serializable so the whole object graph goes through binary serialization, including
    /// the child list, the Parent link and the filter objects; every type these fields reference
    /// must also be serializable for that to succeed.
    /// </summary>
    [Serializable]
    public class DeviceClass : MeterClass
    {
        /// <summary>
        /// The full constructor copies this into serialno and SerialInMeter, InitChildDevices uses
        /// it as the database key for loading children, and most connect paths pass it as the
        /// device address.
        /// </summary>
        public string DeviceNo;
        public string AccountNo;
        public string Address;
        public string Name;
        /// <summary>
        /// Database id, passed along with a SAP id to a FrontDevice parent by GetSubDevieNo.
        /// </summary>
        public int iD;
        /// <summary>
        /// Key into the area Hashtable in InitChildDevices; a device whose area has no list there
        /// is not filed under any area.
        /// </summary>
        public int areaID;
        /// <summary>
        /// Zero means no concentrator: GPRS connects of non-meter devices then address the device
        /// by DeviceNo instead of ConcentratorNo.
        /// </summary>
        public int concentratorID;
        public string ConcentratorNo = "";
        /// <summary>
        /// When set, the GPRS path of connect always uses DeviceConnect, even if ipAddr is filled,
        /// and passes ipAddr and port joined by a colon as RemoteDeviceAddress.
        /// </summary>
        public bool EnableDeviceAddress;        //IP地址和通信地址明确是否开启        
        public bool IsOnline;
        /// <summary>
        /// Set by InitChildDevices on each child and left null for top-level devices. Ethernet
        /// connects of non-meter devices take IP and port from it unless it is null or a
        /// FrontDevice.
        /// </summary>
        public DeviceClass Parent;
        /// <summary>
        /// InitChildDevices appends to this list without clearing it, so calling it twice on the
        /// same device adds every child a second time.
        /// </summary>
        public List<DeviceClass> childDeviceList = new List<DeviceClass>();
        /// <summary>
        /// Shared by ReadMeterTable, both ReadNewMeterParamTable overloads (which convert
        /// new-format entries into this type) and SetMeterTable, which writes whatever the list
        /// holds back to the device.
        /// </summary>
        public List<MeterParamEntry> meterParamList = new List<MeterParamEntry>();
        /// <summary>
        /// Filled by ReadWhiteLists and written back by SetWhiteLists; ClearWhiteLists acts only on
        /// the device and leaves this list as it is.
        /// </summary>
        public List<WhiteListParam> whitelists = new List<WhiteListParam>();
        /// <summary>
        /// Filled by both ReadMeterStatusTable overloads, each of which clears it first.
        /// </summary>
        public List<MeterParamStatus> meterStatusTableList = new List<MeterParamStatus>();
        /// <summary>
        /// Created for every device, so it is never null after construction.
        /// </summary>
        public SmartSet.Forms.Dcu.GPRSParamClass gPRSParamClass = new SmartSet.Forms.Dcu.GPRSParamClass();
        /// <summary>
        /// Each filter object pairs a fixed OBIS string with a FilterBitClass named by a key
        /// string; the seven filters differ only in those two values and are built for every
        /// device, whatever its type.
        /// </summary>
        public Dcu.FilterClass sPMonthlyDataFilterClass = new Dcu.DataFilterClass("0.0.96.50.10.255", new Dcu.FilterBitClass("DcuMonthlyDataFilter_SP"));
        public Dcu.FilterClass sPDailyDataFilterClass = new Dcu.DataFilterClass("0.0.96.50.11.255", new Dcu.FilterBitClass("DcuDailyDataFilter_SP"));
        public Dcu.FilterClass alarmFilterClass = new Dcu.DataFilterClass("0.0.97.98.10.255", new Dcu.FilterBitClass("DcuAlarmFilter"));
        public Dcu.FilterClass sPLoadProfileFilterClass = new Dcu.DataFilterClass("0.0.96.50.16.255", new Dcu.FilterBitClass("DcuLoadProfileFilter_SP"));
        public Dcu.FilterClass pPMonthlyDataFilterClass = new Dcu.DataFilterClass("0.0.96.50.144.255", new Dcu.FilterBitClass("DcuMonthlyDataFilter_PP"));
        public Dcu.FilterClass pPDailyDataFilterClass = new Dcu.DataFilterClass("0.0.96.50.145.255", new Dcu.FilterBitClass("DcuDailyDataFilter_PP"));
        public Dcu.FilterClass pPloadProfileFilterClass = new Dcu.DataFilterClass("0.0.96.50.146.255", new Dcu.FilterBitClass("DcuLoadProfileFilter_PP"));
        /// <summary>
        /// Only the full constructor creates this object; devices built with the other two
        /// constructors keep it null.
        /// </summary>
        public IPv4SetupClass dcuIPv4SetupClass;
        //网关的硬盘空间
        public DCUInformation diskSpace;
        /// <summary>
        /// 特殊的扩展负荷曲线（包含频率），通过指定的OBIS来读取
        /// </summary>
        public LoadProfileExtend tunaLoadProfileClass;

        /// <summary>
        /// Leaves every field at its initializer, so dcuIPv4SetupClass and tunaLoadProfileClass
        /// stay null and base state comes from MeterClass's parameterless constructor.
        /// </summary>
        public DeviceClass()
        {
        }

        /// <summary>
        /// Hands the XML configuration to MeterClass only; identity fields such as DeviceNo stay
        /// null until the caller sets them.
        /// </summary>
        public DeviceClass(XMLConfig xmlConfig)
            : base(xmlConfig)
        {
        }

        /// <summary>
        /// Builds a fully addressed device: sapid becomes both SapId and the HDLC upper address
        /// string, the lower address is fixed at "0", and the device number doubles as the expected
        /// serial. For example sapid 17 gives UpperAddr "17", which the connect methods turn back
        /// into a number with Convert.ToUInt16, so a negative sapid or one above 65535 makes those
        /// connects throw.
        /// </summary>
        public DeviceClass(string deviceno, string accountno, string address, string name, int concentratorid, int areaid,
            EN_DeviceType devicetype, int sapid, XMLConfig xmlConfig)
            : base(xmlConfig)
        {
            this.DeviceNo = deviceno;
            this.AccountNo = accountno;
            this.Address = address;
            this.Name = name;
            this.concentratorID = concentratorid;
            this.areaID = areaid;
            this.DeviceType = devicetype;
            this.SapId = sapid;
            this.UpperAddr = sapid.ToString();
            this.LowerAddr = "0";
            // Both serial fields start as the device number; a connect that does not fail later
            // overwrites SerialInMeter with what the device reports, and Cydelin04Connect compares
            // that value against DeviceNo.
            this.serialno = this.SerialInMeter = deviceno;
            // The IPv4 setup object receives this device together with its fixed OBIS string,
            // after all addressing fields above are set.
            dcuIPv4SetupClass = new IPv4SetupClass(this, "0004190100FF");

            // Only meter-type devices get their profile OBIS codes replaced; the null checks cover
            // the case where the base constructor left a profile object null.
            if (devicetype == EN_DeviceType.dt_Meter)
            {
                if (this.loadprofile != null)
                {
                    this.loadprofile.OBIS = "0100630232FF";
                }
                if (this.pqprofile != null)
                {
                    this.pqprofile.OBIS = "0100630233FF";
                }
            }
            // The extended load profile is created for every device type, after the meter-only
            // overrides, with its own fixed OBIS string and the same configuration.
            this.tunaLoadProfileClass = new LoadProfileExtend(this, "0100630236FF", xmlConfig);
        }

        /// <summary>
        /// Recursively builds the device tree below this device from the database. Only a device
        /// whose DeviceType is dt_Meter queries for children, and each child recurses under the
        /// same rule, so the walk stops at any child of another type. Each child is linked to this
        /// parent, appended to childDeviceList and, when areaTable holds a list under the child's
        /// areaID, appended to that list as well.
        /// </summary>
        public void InitChildDevices(Hashtable areaTable, XMLConfig xmlConfig)
        {
            if (this.DeviceType == EN_DeviceType.dt_Meter)
            {
                // The shared database accessor is created on first use, so this method works even
                // if nothing else has opened it yet.
                if (Global.dbaccess == null)
                {
                    Global.dbaccess = AccessDB.GetInstance();
                }
                List<DeviceClass> m_deviceList = Global.dbaccess.GetDeviceList(this.DeviceNo, xmlConfig);
                // A null result from GetDeviceList adds no children and ends the recursion at this
                // device.
                if (m_deviceList != null)
                {
                    foreach (DeviceClass meter in m_deviceList)
                    {
                        childDeviceList.Add(meter);
                        meter.Parent = this;
                        // The Hashtable is keyed by the boxed int areaID, so only entries added
                        // with int keys match; a missing key or a key of another numeric type
                        // returns null and the child is skipped for area filing only.
                        List<DeviceClass> devicelistArea = (List<DeviceClass>)areaTable[meter.areaID];
                        if (devicelistArea != null)
                        {
                            devicelistArea.Add(meter);
                        }
                        // Recursion runs after the child has been filed, so area lists are filled
                        // depth-first with each child before its own children.
                        meter.InitChildDevices(areaTable, xmlConfig);
                    }
                }
            }
        }

        /// <summary>
        /// 读取电表参数表
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        internal bool ReadMeterTable(DLMSOperator dlmsOper)
        {
            // Reads the device's parameter table from attribute 2 of the OBIS code below into
            // meterParamList. The list is cleared before the read, so after a failed get it is
            // empty rather than stale. The result is true for any non-null decoded value,
            // including an empty list, and false for a null operator, a failed get or a null
            // value.
            if (dlmsOper != null)
            {
                this.meterParamList.Clear();
                // classData is shared by every call through this operator, so its OBIS code and
                // attribute are set immediately before each Get.
                dlmsOper.GetClassDLMS.classData.OBISCode = "0000150001FF";
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classData.Get())
                {
                    // The cast relies on the library decoding this OBIS code into a
                    // List<MeterParamEntry>; any other type makes it throw InvalidCastException to
                    // the caller.
                    List<MeterParamEntry> m_value = (List<MeterParamEntry>)dlmsOper.GetClassDLMS.classData.Value;
                    if (m_value == null)
                    {
                        return false;
                    }
                    if (m_value.Count > 0)
                    {
                        this.meterParamList.AddRange(m_value);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Follows the same steps as ReadMeterTable on the whitelist OBIS code: whitelists is
        /// cleared first and then filled from the decoded List&lt;WhiteListParam&gt;, and a
        /// non-null empty list still returns true.
        /// </summary>
        internal bool ReadWhiteLists(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                this.whitelists.Clear();
                dlmsOper.GetClassDLMS.classData.OBISCode = "0000603601FF";
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classData.Get())
                {
                    List<WhiteListParam> m_value = (List<WhiteListParam>)dlmsOper.GetClassDLMS.classData.Value;
                    if (m_value == null)
                    {
                        return false;
                    }
                    if (m_value.Count > 0)
                    {
                        this.whitelists.AddRange(m_value);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the in-memory whitelists to attribute 2 of the whitelist object; the list is also
        /// placed in classData.Value, and the outcome is whatever SetWhiteList reports. A null
        /// operator returns false without touching the device.
        /// </summary>
        internal bool SetWhiteLists(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = "0000603601FF";
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                dlmsOper.GetClassDLMS.classData.Value = whitelists;
                if (dlmsOper.GetClassDLMS.classData.SetWhiteList(whitelists))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 清除白名单
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        internal bool ClearWhiteLists(DLMSOperator dlmsOper)
        {
            // Clears the whitelist on the device by invoking method 0x88 with argument 1 on the
            // whitelist OBIS code instead of writing an empty list. The local whitelists field is
            // not changed, so ReadWhiteLists is needed afterwards to see the device's state.
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = "0000603601FF";
                // MethodID is stored on classData and then read back as the argument to
                // ExecuteMethod, so the two always agree.
                dlmsOper.GetClassDLMS.classData.MethodID = 0x88;
                if (dlmsOper.GetClassDLMS.classData.ExecuteMethod(dlmsOper.GetClassDLMS.classData.MethodID, 1))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Sends a raw GetRequestNormal in XML form for attribute 2 of a class 7 object at the
        /// given OBIS string, with invoke-id-and-priority C1, and hands the library's XML reply
        /// back unparsed through value. Any non-empty reply counts as success, so the caller has to
        /// inspect the XML to tell data from an error response.
        /// </summary>
        internal bool ReadPeriod(DLMSOperator dlmsOper, string obis, ref string value)
        {
            // obis is inserted as-is into InstanceId, so it must already be in the 12-hex-digit
            // form used elsewhere in this class, such as "0100630232FF".
            string strCmd = "<GetRequest><GetRequestNormal><InvokeIdAndPriority Value=\"C1\" /><AttributeDescriptor><ClassId Value=\"0007\" /><InstanceId Value=\"" + obis + "\" /><AttributeId Value=\"02\" /></AttributeDescriptor></GetRequestNormal></GetRequest>";
            string m_value = dlmsOper.DirectlySendAndRecvXml(strCmd);
            // value is assigned before the check, so on failure the caller also receives the null
            // or empty reply.
            value = m_value;
            if (string.IsNullOrEmpty(m_value))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the whole meter status table into meterStatusTableList with the same clear-first
        /// and null-versus-empty rules as ReadMeterTable.
        /// </summary>
        internal bool ReadMeterStatusTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                this.meterStatusTableList.Clear();
                dlmsOper.GetClassDLMS.classData.OBISCode = "000015000CFF";
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classData.Get())
                {
                    List<MeterParamStatus> m_value = (List<MeterParamStatus>)dlmsOper.GetClassDLMS.classData.Value;
                    if (m_value == null)
                    {
                        return false;
                    }
                    if (m_value.Count > 0)
                    {
                        this.meterStatusTableList.AddRange(m_value);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Overload that passes startSapId and rangeNum to GetMeterParamStatusTable instead of a
        /// plain Get; the list is still cleared first, so successive partial reads replace rather
        /// than accumulate.
        /// </summary>
        internal bool ReadMeterStatusTable(DLMSOperator dlmsOper, uint startSapId, uint rangeNum)
        {
            if (dlmsOper != null)
            {
                this.meterStatusTableList.Clear();
                dlmsOper.GetClassDLMS.classData.OBISCode = "000015000CFF";
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classData.GetMeterParamStatusTable(startSapId, rangeNum))
                {
                    List<MeterParamStatus> m_value = (List<MeterParamStatus>)dlmsOper.GetClassDLMS.classData.Value;
                    if (m_value == null)
                    {
                        return false;
                    }
                    if (m_value.Count > 0)
                    {
                        this.meterStatusTableList.AddRange(m_value);
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the new-format parameter table from a different OBIS code than ReadMeterTable but
        /// stores it in the same meterParamList after conversion, so code that consumes
        /// meterParamList works with either table format.
        /// </summary>
        internal bool ReadNewMeterParamTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                this.meterParamList.Clear();
                dlmsOper.GetClassDLMS.classData.OBISCode = "000015000AFF";
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classData.Get())
                {
                    List<NewMeterParamEntry> m_value = (List<NewMeterParamEntry>)dlmsOper.GetClassDLMS.classData.Value;
                    if (m_value == null)
                    {
                        return false;
                    }
                    if (m_value.Count > 0)
                    {
                        // An empty decoded list skips the conversion but still returns true with
                        // meterParamList left empty.
                        this.meterParamList.AddRange(ConvertNewToOldMeterParamList(m_value));
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps each NewMeterParamEntry to a MeterParamEntry field by field, carrying
        /// CommunicationAttr into CommunicationAddress; only the six fields copied here survive and
        /// any other field of the new entry is dropped. A null input gives an empty list, never
        /// null.
        /// </summary>
        private IEnumerable<MeterParamEntry> ConvertNewToOldMeterParamList(List<NewMeterParamEntry> list)
        {
            List<MeterParamEntry> lst = new List<MeterParamEntry>();
            if (list != null)
            {
                foreach (var item in list)
                {
                    MeterParamEntry m_oldCtrl = new MeterParamEntry();
                    m_oldCtrl.SapId = item.SapId;
                    m_oldCtrl.LogicalDevName = item.LogicalDevName;
                    m_oldCtrl.CommunicationType = item.CommunicationType;
                    m_oldCtrl.CommunicationAddress = item.CommunicationAttr;
                    m_oldCtrl.DevType = item.DevType;
                    m_oldCtrl.DevEnable = item.DevEnable;

                    lst.Add(m_oldCtrl);
                }
            }

            return lst;
        }

        /// <summary>
        /// Range overload of ReadNewMeterParamTable: startSapId and rangeNum go to
        /// GetNewMeterParamsTable, and the result is cleared, converted and stored exactly as in
        /// the full read.
        /// </summary>
        internal bool ReadNewMeterParamTable(DLMSOperator dlmsOper, uint startSapId, uint rangeNum)
        {
            if (dlmsOper != null)
            {
                this.meterParamList.Clear();
                dlmsOper.GetClassDLMS.classData.OBISCode = "000015000AFF";
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classData.GetNewMeterParamsTable(startSapId, rangeNum))
                {
                    List<NewMeterParamEntry> m_value = (List<NewMeterParamEntry>)dlmsOper.GetClassDLMS.classData.Value;
                    if (m_value == null)
                    {
                        return false;
                    }
                    if (m_value.Count > 0)
                    {
                        this.meterParamList.AddRange(ConvertNewToOldMeterParamList(m_value));
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 读取登记或者snrm帧后回复的信息，某个设备 总空间、可用空间等，电表返回false即可
        /// </summary>
        public bool ReadDiskSpace(DLMSOperator dlmsOper)
        {
            // diskSpace is replaced with a fresh object before anything else, so a failed read
            // never leaves an earlier device's values in place. On any failure, including a null
            // operator, its Total is forced to 0, which callers can test instead of the return
            // value.
            diskSpace = new DCUInformation();
            if (dlmsOper != null)
            {
                //网关硬盘容量信息
                dlmsOper.GetClassDLMS.classData.OBISCode = "000060328AFF";
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                //如果能获取到硬盘总量信息，则继续进行获取
                if (dlmsOper.GetClassDLMS.classData.Get())
                {
                    // On success the placeholder is replaced by whatever the library decoded, cast
                    // directly to DCUInformation.
                    diskSpace = (DCUInformation)dlmsOper.GetClassDLMS.classData.Value;
                    return true;
                }
            }
            diskSpace.Total = 0;
            return false;
        }

        /// <summary>
        /// Writes meterParamList to the same OBIS code that ReadMeterTable reads, so the usual
        /// sequence is read, edit the list, then set. Entries loaded through ReadNewMeterParamTable
        /// are written here in the old format and to the old table's OBIS code.
        /// </summary>
        internal bool SetMeterTable(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = "0000150001FF";
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                dlmsOper.GetClassDLMS.classData.Value = meterParamList;
                if (dlmsOper.GetClassDLMS.classData.SetMeterParameters(meterParamList))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 如果需要自动获取设备ip
        /// 设置主题设备的ip
        /// </summary>
        private void FillIPv6Address(EN_CommType commType)
        {
            //如果显示获取ip的相关参数，勾选复选框，
            if (Global.AutoGetIpParam_IsShow && Global.AutoGetIpParam_IsDo && commType == EN_CommType.ct_Ethernet)
            {
                // Runs only when the auto-IP option is both shown and ticked and the link is
                // Ethernet; the looked-up address then replaces ipAddr and port is reset to the
                // configured default, overwriting any values entered for this device.
                this.ipAddr = Global.GetIPv6Address(this.DeviceNo);
                if (string.IsNullOrEmpty(this.ipAddr))
                {
                    // Throwing here aborts the caller before any connection parameters are
                    // written; in connect the catch turns it into ConnectFailed.
                    throw new Exception("Auto get IPv6 is null");
                }
                this.port = Global.AutoGetIpParam_DefaultPort;
            }
        }

        /// <summary>
        /// Formats a frame for the driver's log callbacks: the prefix "Recv:", the current time
        /// with milliseconds followed by a literal ']', then each byte as two uppercase hex digits
        /// and a space, ending with CRLF. Bytes 02 00 00 01 give "Recv:hh:mm:ss.fff]02 00 00 01 "
        /// plus CRLF, and the same prefix is used for sent frames too.
        /// </summary>
        private static string BuildFrameLog(byte[] data)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Recv:" + DateTime.Now.ToString("HH:mm:ss.fff]"));
            foreach (byte b in data)
            {
                sb.Append(b.ToString("X2"));
                sb.Append(" ");
            }
            sb.Append("\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// 将读抄器连接设备（读抄器3.8）
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <param name="parentDevice"></param>
        public void connectRF(DLMSOperator dlmsOper, DeviceClass parentDevice)
        {
            // Connects through the RF reader path and passes parentDevice on to the RF driver. The
            // mechanism name is written after SetDLMSOperatorValue, so it overrides any mechanism
            // that call may have set, and sender ACSE requirements are on for every mechanism
            // except Const.S_LowestLevel.
            try
            {
                if (dlmsOper != null)
                {
                    string pwd = Global.GetMechanismName();
                    Global.SetDLMSOperatorValue(dlmsOper);
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.MechanismName = pwd;
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = pwd.CompareTo(Const.S_LowestLevel) == 0 ? false : true;

                    // UpperAddr is converted back to a 16-bit SAP, so a non-numeric or
                    // out-of-range value throws here and is rethrown by the catch below.
                    this.connected = SmartSet.Forms.ConnByRF.DriverByClass.DriverByRFConnect(dlmsOper, this.DeviceType, this.DeviceNo, Convert.ToUInt16(UpperAddr), parentDevice);
                    // Any result other than ConnectFailed keeps the serial number the device
                    // reported.
                    if (this.connected != ConnectResult.ConnectFailed)
                    {
                        this.SerialInMeter = dlmsOper.GetClassDLMS.SerialNumberInMeter;
                    }
                }
                else
                {
                    this.connected = ConnectResult.ConnectFailed;
                }
                // Only a full ConnectOk records this device in Global as the current frame-counter
                // device; other non-failed results do not.
                if (this.connected == ConnectResult.ConnectOk)
                {
                    Global.FrameCounterDeviceNo_CurrentConnect = this.DeviceNo;
                }

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Main connect entry: resolves the address, applies settings tied to the project version
        /// and user, fills AARQ and transport parameters on dlmsOper according to commType, opens
        /// the link and stores the result in connected. Any exception sets ConnectFailed and raises
        /// a Disconnected state change, and is rethrown unless Global.iToolType is 24, in which
        /// case the caller only sees the failed state.
        /// </summary>
        public void connect(DLMSOperator dlmsOper, EN_CommType commType)
        {
            try
            {
                // Runs first so that an automatically fetched address is already in ipAddr when
                // the Ethernet branch reads it, and so its exception is handled by the catch
                // below.
                FillIPv6Address(commType);

                if (Global.ProjectVersion == "Camel")
                {
                    // For this project version the device's key is copied from the SQLite store
                    // into the Access database before connecting, keyed by the device number and
                    // the current client MAC address.
                    BLL.DBObjectLists.FromSQLiteWriteMeterKeyToAccess(this.DeviceNo, Global.userman.clientMacAddr);
                }
                //Camel使用的Access数据库

                if (dlmsOper != null)
                {
                    if (Global.ProjectVersion == "WillowPre" && Global.bPreEstablished)
                    {
                        // With a pre-established association on this project version, the server
                        // AP title is a fixed hex prefix followed by the serial as a 10-digit
                        // uppercase hex number, e.g. serial "255" gives the suffix "00000000FF".
                        // Convert.ToInt32 throws for a non-numeric serial, which the catch turns
                        // into ConnectFailed.
                        dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.AARQParam.RespondingApTitle = "4B464D" + Convert.ToInt32(this.serialno).ToString("X10");
                    }
                    else if (Global.ProjectVersion == "FID2" && Global.bPreEstablished)
                    {
                        IniFile Ini = new IniFile(Global.ConfigIniFilePath);
                        // For this other pre-established project version, DefaultEKey is set to
                        // DefaultBKey and the server AP title comes from the SystemTitleServer key
                        // of the PreEstablish section in the configured INI file, or the empty
                        // string when the key is missing.
                        dlmsOper.GetClassDLMS.DefaultEKey = dlmsOper.GetClassDLMS.DefaultBKey;
                        dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.AARQParam.RespondingApTitle = Ini.ReadString("PreEstablish", "SystemTitleServer", "");
                        Ini = null;
                    }

                    string pwd = Global.GetMechanismName();

                    // A user named public in any letter case on client address 16 in this build
                    // variant gets logical-name referencing and GMAC, set before
                    // SetDLMSOperatorValue runs.
                    if (Global.IsDeerVersion && Global.userman.clientMacAddr == "16" && Global.userman.UserName.Equals("public", StringComparison.OrdinalIgnoreCase))
                    {
                        dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LN";
                        dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_GMAC;
                    }
                    Global.SetDLMSOperatorValue(dlmsOper);

                    // MeterNo_Mother is a string flag; when it reads TRUE in any letter case, this
                    // device's number is passed on as MeterNo_Child.
                    if (dlmsOper.GetClassDLMS.MeterNo_Mother.ToUpper() == "TRUE")
                    {
                        dlmsOper.GetClassDLMS.MeterNo_Child = this.DeviceNo;
                    }

                    // The requirement flag is false only when the mechanism name equals
                    // Const.S_LowestLevel; both values are written after SetDLMSOperatorValue.
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.MechanismName = pwd;
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = pwd.CompareTo(Const.S_LowestLevel) == 0 ? false : true;
                    switch (commType)
                    {
                        case EN_CommType.ct_Ethernet://App上ip通信
                            // Meters, and devices under the front-end root (a DCU read from the
                            // database), use their own address; any other device uses its parent's.
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress = this.DeviceType == EN_DeviceType.dt_Meter ? this.ipAddr : this.Parent == null || this.Parent is FrontDevice ? this.ipAddr : this.Parent.ipAddr;
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort = this.DeviceType == EN_DeviceType.dt_Meter ? this.port : this.Parent == null || this.Parent is FrontDevice ? this.port : this.Parent.port;
                            // This branch takes the client address from the parameterless
                            // GetClientMacAddr, while the GPRS and HDLC branches pass the device
                            // type.
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr();
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)this.SapId;

                            // An empty address or port aborts with a message; the catch sets
                            // ConnectFailed and normally rethrows it to the caller.
                            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress))
                            {
                                throw new Exception("Please fill the IP Address of the device.");
                            }
                            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort))
                            {
                                throw new Exception("Please fill the Port of the device.");
                            }
                            //增加通信数据修改委托
                            if (Global.ProjectVersion == "Saturn")
                            {
                                // For this project version every outgoing frame is rewritten
                                // before sending: after its first 8 bytes, whose bytes 6 and 7
                                // hold the big-endian payload length, it inserts 0xE6, 0x00, the
                                // count of device-number bytes and those bytes, and raises the
                                // length field by a fixed 11.
                                dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.SendDataChange = delegate(byte[] value)
                                   {
                                       string strDevNo = "";
                                       // The device number is brought to exactly 8 characters:
                                       // longer numbers keep their first 8, shorter ones are
                                       // left-padded with '0', so "12345" becomes "00012345".
                                       if (this.DeviceNo.Length > 8)
                                       {
                                           strDevNo = this.DeviceNo.Remove(8);
                                       }
                                       else
                                       {
                                           strDevNo = this.DeviceNo.PadLeft(8, '0');
                                       }
                                       byte[] devNoBytes = Global.OctetStringToByteArray(Global.StringToOctetString(strDevNo));
                                       byte[] newValue = new byte[value.Length + devNoBytes.Length + 3];

                                       // Worked example, assuming the device number converts to 8
                                       // bytes: a 20-byte frame with length bytes 00 0C (12)
                                       // becomes 31 bytes and the new length is 12 + 11 = 23,
                                       // written as 00 17. The fixed 11 equals 3 + 8, so it
                                       // matches the inserted block only when devNoBytes has 8
                                       // bytes.
                                       int dataLen = value[6] * (int)Math.Pow(2, 8) + value[7] + 11;//增长11字节

                                       Array.Copy(value, 0, newValue, 0, 8);
                                       Array.Copy(devNoBytes, 0, newValue, 11, devNoBytes.Length);
                                       newValue[8] = 0xe6;
                                       newValue[9] = 0;
                                       newValue[10] = (byte)devNoBytes.Length;
                                       // The original frame from byte 8 on follows the inserted
                                       // block, so the payload itself is unchanged.
                                       Array.Copy(value, 8, newValue, 11 + devNoBytes.Length, value.Length - 8);

                                       newValue[6] = (byte)((dataLen & 0xff00) >> 8);
                                       newValue[7] = (byte)(dataLen & 0x00ff);
                                       return newValue;
                                   };
                                // The receive hook undoes that layout: it keeps the first 8 bytes,
                                // drops the 11 bytes at positions 8 to 18 and lowers the length
                                // field by 11. A 31-byte frame with length 00 17 becomes 20 bytes
                                // with length 00 0C, and anything shorter than 19 bytes is
                                // rejected.
                                dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.ReceiveDataChange = delegate(byte[] value)
                                    {
                                        if (value == null || value.Length < 19)
                                        {
                                            throw new Exception("Received frame is too short.");
                                        }
                                        byte[] newValue = new byte[value.Length - 11];
                                        int dataLen = value[6] * (int)Math.Pow(2, 8) + value[7] - 11;
                                        Array.Copy(value, 0, newValue, 0, 8);
                                        Array.Copy(value, 19, newValue, 8, newValue.Length - 8);
                                        newValue[6] = (byte)((dataLen & 0xff00) >> 8);
                                        newValue[7] = (byte)(dataLen & 0x00ff);
                                        return newValue;
                                    };
                            }
                            // Config.ini in the application folder selects the transport profile;
                            // a missing CommProfileType reads as 2, and only the value 5 switches
                            // this branch to the HDLC connect with MAC addresses taken from this
                            // device.
                            IniFile ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "Config.ini");
                            if (ini.ReadInteger("CommProfileType", "Value", 2) == 5)
                            {
                                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = Global.GetClientMacAddr(this.DeviceType);
                                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = Convert.ToUInt16(this.UpperAddr);
                                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = Convert.ToUInt16(this.LowerAddr);
                                this.connected = dlmsOper.GprsHDLCConnect();
                            }
                            else
                            {
                                this.connected = dlmsOper.GprsDirectlyConnect();
                            }
                            //如果连接成功，开启一个SOCKET连接，发送7字节，类型和值一样
                            if (this.connected == ConnectResult.ConnectOk && Global.ProjectVersion == "Cervantes")
                            {
                                //启动一个新SOCKET链接
                                Socket socket = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                // After a successful connect on this project version, a second TCP
                                // connection to ipAddr on port 50001 is opened with a 60-second
                                // receive timeout. Each received message is answered with 8 bytes:
                                // its byte 0, then 00 00 01, its bytes 4 and 5, then 00 00. The
                                // loop ends when a receive returns exactly 7 bytes; errors inside
                                // it, including timeouts, are swallowed and the socket is
                                // disconnected in finally.
                                socket.ReceiveTimeout = 60000;
                                socket.Connect(ipAddr, 50001);
                                byte[] recDatas;
                                int nRecvLen = 0;
                                try
                                {
                                    do
                                    {
                                        recDatas = new byte[1024];
                                        nRecvLen = socket.Receive(recDatas);
                                        socket.Send(new byte[] { recDatas[0], 0, 0, 1, recDatas[4], recDatas[5], 0, 0 });
                                    }
                                    while (nRecvLen != 7);
                                }
                                catch (System.Exception)
                                {
                                }
                                finally
                                {
                                    socket.Disconnect(true);
                                }
                                // From then on every outgoing frame is rewrapped in the port-50001
                                // message format. The INI is reread on every frame, so changes to
                                // EthernetParam apply to the next send. The transaction id is the
                                // stored TransId plus one, forced back to 2048 when outside 2048
                                // to 9999 (stored 9999 gives 10000, which becomes 2048), and is
                                // written back after use.
                                dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.SendDataChange = delegate(byte[] value)
                                   {
                                       //read sendtype,readtype;
                                       IniFile httpIni = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "Config.ini");
                                       byte SendType = (byte)httpIni.ReadInteger("EthernetParam", "MsgType", 2);
                                       byte ReadType = (byte)httpIni.ReadInteger("EthernetParam", "MsgCode", 0xc0);
                                       int tranId = httpIni.ReadInteger("EthernetParam", "TransId", 2048) + 1;
                                       int step = httpIni.ReadInteger("EthernetParam", "Step", 0);
                                       bool encrypt = httpIni.ReadBool("EthernetParam", "Encrypt", false);

                                       byte[] meterNo = Global.OctetStringToByteArray(this.DeviceNo);
                                       if (tranId > 9999 || tranId < 2048)
                                       {
                                           tranId = 2048;
                                       }
                                       // Inserting at the front builds: SendType, ReadType, 2-byte
                                       // big-endian Length, 2-byte big-endian transaction id, a
                                       // zero byte, the encryption flag 4 or 0, the meter-number
                                       // bytes, then the payload with its original 8-byte header
                                       // removed. Length counts only the flag, meter number and
                                       // payload: a 12-byte payload with a 6-byte meter number
                                       // gives 19, written 00 13.
                                       List<byte> result = new List<byte>(value);
                                       result.RemoveRange(0, 8);
                                       result.InsertRange(0, meterNo);
                                       result.Insert(0, (byte)(encrypt ? 4 : 0));//Is instert 4 encrypt data
                                       int Length = result.Count;
                                       result.Insert(0, (byte)(0));//step
                                       result.Insert(0, (byte)(tranId & 0xff));
                                       result.Insert(0, (byte)((tranId >> 8) & 0xff));
                                       result.Insert(0, (byte)(Length & 0xff));
                                       result.Insert(0, (byte)((Length >> 8) & 0xff));
                                       result.Insert(0, ReadType);
                                       result.Insert(0, SendType);
                                       httpIni.WriteInteger("EthernetParam", "TransId", tranId);
                                       return result.ToArray();
                                   };

                                // Each response opens a fresh TCP connection to port 50001 and
                                // reads messages of up to 8 KB, acknowledging and logging each
                                // one, until a message with byte 0 equal to 0x02 carries the
                                // transaction id now stored in TransId. The socket is closed in
                                // finally on every path, including the exceptions thrown below.
                                dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.ReceiveDataChange = delegate(byte[] value)
                                   {
                                       Socket m_socket = new Socket(System.Net.Sockets.AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                                       try
                                       {
                                       m_socket.ReceiveTimeout = 60000;
                                       m_socket.Connect(ipAddr, 50001);
                                       IniFile httpIni = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "Config.ini");
                                       byte lastReadType = (byte)httpIni.ReadInteger("EthernetParam", "MsgType", 2);
                                       byte[] return_value = new byte[] { };
                                       while (true)
                                       {
                                           byte[] m_data = new byte[1024 * 8];
                                           int m_ret = m_socket.Receive(m_data);
                                           // A message under 6 bytes cannot hold the transaction
                                           // id in bytes 4 and 5, so it aborts the read.
                                           if (m_ret < 6)
                                           {
                                               m_socket.Close();
                                               throw new Exception("Received frame is too short.");
                                           }
                                           return_value = new byte[m_ret];
                                           System.Array.Copy(m_data, return_value, m_ret);
                                           if (dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.driverBy.DlRecData != null)
                                           {
                                               dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.driverBy.DlRecData(BuildFrameLog(return_value));
                                           }
                                           if (return_value[0] == 0x02)
                                           {

                                               // Bytes 4 and 5 form a big-endian id, e.g. 08 01
                                               // gives 2049. When TransId is absent, the default
                                               // passed is the received id itself, so the
                                               // comparison then always matches.
                                               int revTranId = (return_value[4] << 8) + return_value[5];

                                               if (revTranId == httpIni.ReadInteger("EthernetParam", "TransId", revTranId))
                                               {
                                                   // The matched id is written back, with values above
                                                   // 9999 wrapped to 2048 as in the send hook.
                                                   if (revTranId > 9999)
                                                   {
                                                       revTranId = 2048;
                                                   }
                                                   httpIni.WriteInteger("EthernetParam", "TransId", revTranId);
                                                   break;
                                               }

                                           }
                                           byte[] bssnd = new byte[] { return_value[0], 0, 0, 1, return_value[4], return_value[5], 0, 0 };
                                           // Every message that does not end the loop gets the
                                           // same 8-byte acknowledgement shape as the connect-time
                                           // handshake, logged through DlSentData when that
                                           // callback is set.
                                           m_socket.Send(bssnd);
                                           if (dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.driverBy.DlSentData != null)
                                           {
                                               dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.driverBy.DlSentData(BuildFrameLog(bssnd));
                                           }
                                       }
                                       m_socket.Send(new byte[] { 2, 0, 0, 1, return_value[4], return_value[5], 0, 0 });
                                       if (dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.driverBy.DlSentData != null)
                                       {
                                           dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.driverBy.DlSentData(BuildFrameLog(new byte[] { 2, 0, 0, 1, return_value[4], return_value[5], 0, 0 }));
                                       }
                                       // The loop only exits on a byte 0 of 0x02, so the raw
                                       // message is returned unchanged whenever MsgType is
                                       // configured to something other than 2; otherwise it is
                                       // converted back for the DLMS layer.
                                       if (return_value[0] != lastReadType)
                                       {
                                           return return_value;
                                       }
                                       if (return_value.Length < 13)
                                       {
                                           m_socket.Close();
                                           throw new Exception("Received frame is too short.");
                                       }
                                       // Conversion drops the 13-byte header and puts an 8-byte
                                       // header in front: version 0x0001, the source and
                                       // destination addresses set in GprsParam, and the payload
                                       // length. A 33-byte message becomes 28 bytes whose last 20
                                       // are bytes 13 to 32, with length bytes 00 14.
                                       byte[] result = new byte[return_value.Length - 5];
                                       System.Array.Copy(return_value, 13, result, 8, result.Length - 8);
                                       result[0] = 0;
                                       result[1] = 1;
                                       result[2] = (byte)((dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.GprsParam.SourceAddr & 0xff00) >> 8);
                                       result[3] = (byte)(dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.GprsParam.SourceAddr & 0xff);
                                       result[4] = (byte)((dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.GprsParam.DestinedAddr & 0xff00) >> 8);
                                       result[5] = (byte)(dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.GprsParam.DestinedAddr & 0xff);
                                       result[6] = (byte)(((result.Length - 8) & 0xff00) >> 8);
                                       result[7] = (byte)((result.Length - 8) & 0xff);
                                       m_socket.Disconnect(true);
                                       return result;
                                       }
                                       finally
                                       {
                                           m_socket.Close();
                                       }
                                   };
                            }

                            break;
                        // GPRS has two routes: when ipAddr is empty or EnableDeviceAddress is set,
                        // DeviceConnect is used with a device or concentrator number; otherwise
                        // ipAddr goes to RemoteDcuConnect together with this device's
                        // remoteConnType.
                        case EN_CommType.ct_GPRS:
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr(this.DeviceType);
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)this.SapId;
                            if (string.IsNullOrEmpty(this.ipAddr) || this.EnableDeviceAddress)
                            {
                                if (this.EnableDeviceAddress)
                                {
                                    dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteDeviceAddress = this.ipAddr + ":" + this.port;
                                }
                                else
                                {
                                    dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteDeviceAddress = null;
                                }

                                // A meter uses its own DeviceNo; any other device uses DeviceNo
                                // when concentratorID is 0 and ConcentratorNo otherwise.
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.CommunicationDeviceAddress = this.DeviceType == EN_DeviceType.dt_Meter ? this.DeviceNo : this.concentratorID == 0 ? this.DeviceNo : this.ConcentratorNo;
                                this.connected = dlmsOper.DeviceConnect();
                            }
                            else
                            {
                                // On the remote route the communication address is always this
                                // device's own number, even for a device under a concentrator.
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.CommunicationDeviceAddress = this.DeviceNo;
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteDeviceAddress = ipAddr;
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteActionType = remoteConnType;
                                this.connected = dlmsOper.RemoteDcuConnect();//远程连接
                            }

                            break;
                        case EN_CommType.ct_ByIECmanyFEPs:
                            // The whole connection is delegated to Global with only the device
                            // number; no address fields are set here.
                            this.connected = Global.ConnectByIECmanyFEPs(dlmsOper, this.DeviceNo);
                            break;
                        case EN_CommType.ct_RF:
                            // Same RF driver call as connectRF, but with no parent device.
                            this.connected = SmartSet.Forms.ConnByRF.DriverByClass.DriverByRFConnect(dlmsOper, this.DeviceType, this.DeviceNo, Convert.ToUInt16(UpperAddr), null);
                            break;
                        default:
                            // Default HDLC path. When Global.IsSetByENCS is true, the server MAC
                            // addresses are not taken from this device and keep whatever values
                            // the operator already holds.
                            dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = Global.GetClientMacAddr(this.DeviceType);
                            if (!Global.IsSetByENCS)
                            {
                                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = Convert.ToUInt16(this.UpperAddr);
                                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = Convert.ToUInt16(this.LowerAddr);
                            }
                            //SETTUv4
                            if (Global.IsRoseVersion && Global.IsRoseVersion_UTEModem)
                            {
                                // With both of these version flags set, the HDLC path also fills
                                // the IP target by the same parent-dependent rule and with the
                                // same empty-address checks as the Ethernet branch.
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress = this.DeviceType == EN_DeviceType.dt_Meter ? this.ipAddr : this.Parent == null || this.Parent is FrontDevice ? this.ipAddr : this.Parent.ipAddr;
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort = this.DeviceType == EN_DeviceType.dt_Meter ? this.port : this.Parent == null || this.Parent is FrontDevice ? this.port : this.Parent.port;
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr();
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)this.SapId;
                                if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress))
                                {
                                    throw new Exception("Please fill the IP Address of the device.");
                                }
                                if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort))
                                {
                                    throw new Exception("Please fill the Port of the device.");
                                }
                            }
                            IniFile Ini = new IniFile(AppDomain.CurrentDomain.BaseDirectory + "Config.ini");
                            // CommProfileType 7 in Config.ini switches to the dongle connection,
                            // which needs the device number as MeterEsn; any other value uses the
                            // normal connect with Global.connectkey.
                            if (Ini.ReadInteger("CommProfileType", "Value", 2) == 7)
                            {
                                dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.MeterEsn = this.DeviceNo;
                                this.connected = dlmsOper.HDLCDongleConnect();
                            }
                            else
                            {
                                this.connected = dlmsOper.Connected(Global.connectkey);
                            }
                            break;
                    }
                    // Any result other than ConnectFailed counts as a link, so the serial number reported
                    // by the device is kept.
                    if (this.connected != ConnectResult.ConnectFailed)
                    {
                        this.SerialInMeter = dlmsOper.GetClassDLMS.SerialNumberInMeter;
                    }
                }
                else
                {
                    this.connected = ConnectResult.ConnectFailed;
                }
                if (this.connected == ConnectResult.ConnectOk)
                {
                    Global.FrameCounterDeviceNo_CurrentConnect = this.DeviceNo;
                }

            }
            catch (Exception ex)
            {
                // connected is reset before the state-change callback fires, so a handler reading
                // this device already sees the failed state.
                this.connected = ConnectResult.ConnectFailed;
                if (dlmsOper.GetClassDLMS._classDLMS.OnStateChange != null)
                {
                    dlmsOper.GetClassDLMS._classDLMS.OnStateChange(StateType.Disconnected);
                }
                // When the tool type is 24 the exception is not rethrown, so callers on that path
                // must check connected instead of catching.
                if (Global.iToolType != 24)
                {
                    throw ex;
                }
            }
        }

        /// <summary>
        /// Rewrites the connection parameters for commType and reconnects with them only when this
        /// device is already ConnectOk. When it is not connected, the branches return true after
        /// writing the parameters without opening a link; a reconnect returns true only on
        /// ConnectOk, and every other outcome returns false. connected is not updated by these
        /// reconnects, except on the IEC many-FEPs path, which stores its result and then returns
        /// false.
        /// </summary>
        public bool ModifyConnectParameter(DLMSOperator dlmsOper, EN_CommType commType)
        {
            try
            {              
                // Applied first, as in connect, so an automatically fetched address is used; its
                // exception reaches the caller through the rethrow below.
                FillIPv6Address(commType);

                if (dlmsOper != null)
                {
                    string pwd = Global.GetMechanismName();
                    if (Global.IsDeerVersion && Global.userman.clientMacAddr == "16" && Global.userman.UserName.Equals("public", StringComparison.OrdinalIgnoreCase))
                    {
                        dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LN";
                        dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_GMAC;
                    }
                    Global.SetDLMSOperatorValue(dlmsOper);

                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.MechanismName = pwd;
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = pwd.CompareTo(Const.S_LowestLevel) == 0 ? false : true;

                    switch (commType)
                    {
                        case EN_CommType.ct_Ethernet://App上ip通信
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress = this.DeviceType == EN_DeviceType.dt_Meter ? this.ipAddr : this.Parent == null || this.Parent is FrontDevice ? this.ipAddr : this.Parent.ipAddr;
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort = this.DeviceType == EN_DeviceType.dt_Meter ? this.port : this.Parent == null || this.Parent is FrontDevice ? this.port : this.Parent.port;
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr();
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)this.SapId;

                            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress))
                            {
                                throw new Exception("Please fill the IP Address of the device.");
                            }
                            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort))
                            {
                                throw new Exception("Please fill the Port of the device.");
                            }

                            if (this.connected != ConnectResult.ConnectOk)//如果变量为false，则另起线程后将值返回false造成程序不能断开
                            {
                                return true;
                            }
                            // The Ethernet reconnect always uses GprsDirectlyConnect, without the
                            // CommProfileType check that connect makes.
                            if (dlmsOper.GprsDirectlyConnect() == ConnectResult.ConnectOk)
                            {
                                return true;
                            }
                            break;
                        case EN_CommType.ct_GPRS:
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr(this.DeviceType);
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)this.SapId;
                            // This GPRS branch looks only at ipAddr: EnableDeviceAddress is not
                            // consulted and RemoteDeviceAddress is not set on the DeviceConnect
                            // route.
                            if (string.IsNullOrEmpty(this.ipAddr))
                            {
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.CommunicationDeviceAddress = this.DeviceType == EN_DeviceType.dt_Meter ? this.DeviceNo : this.concentratorID == 0 ? this.DeviceNo : this.ConcentratorNo;

                                if (this.connected != ConnectResult.ConnectOk)//如果变量为false，则另起线程后将值返回false造成程序不能断开
                                {
                                    return true;
                                }
                                if (dlmsOper.DeviceConnect() == ConnectResult.ConnectOk)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.CommunicationDeviceAddress = this.DeviceNo;
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteDeviceAddress = ipAddr;
                                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteActionType = remoteConnType;
                                if (this.connected != ConnectResult.ConnectOk)//如果变量为false，则另起线程后将值返回false造成程序不能断开
                                {
                                    return true;
                                }
                                if (dlmsOper.RemoteDcuConnect() == ConnectResult.ConnectOk)
                                {
                                    return true;
                                }
                            }
                            break;
                        case EN_CommType.ct_ByIECmanyFEPs:
                            this.connected = Global.ConnectByIECmanyFEPs(dlmsOper, this.DeviceNo);
                            break;

                        default:
                            dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = Global.GetClientMacAddr(this.DeviceType);
                            if (!Global.IsSetByENCS)
                            {
                                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = Convert.ToUInt16(this.UpperAddr);
                                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = Convert.ToUInt16(this.LowerAddr);
                            }
                            if (this.connected != ConnectResult.ConnectOk)//如果变量为false，则另起线程后将值返回false造成程序不能断开
                            {
                                return true;
                            }
                            if (dlmsOper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
                            {
                                return true;
                            }
                            break;
                    }
                }
                else
                {
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Connection variant whose GPRS branch always uses RemoteDcuConnect, with DeviceNo as the
        /// communication address, simNo as the remote address and action type 12 instead of
        /// remoteConnType. Nothing is caught here, so empty-address errors and conversion failures
        /// reach the caller with connected left as it was.
        /// </summary>
        public void Cydelin04Connect(DLMSOperator dlmsOper, EN_CommType commType, string simNo)
        {
            FillIPv6Address(commType);
            if (dlmsOper != null)
            {
                string pwd = Global.GetMechanismName();
                Global.SetDLMSOperatorValue(dlmsOper);

                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.MechanismName = pwd;
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = pwd.CompareTo(Const.S_LowestLevel) == 0 ? false : true;

                switch (commType)
                {
                    case EN_CommType.ct_Ethernet://App上ip通信
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress = this.DeviceType == EN_DeviceType.dt_Meter ? this.ipAddr : this.Parent == null || this.Parent is FrontDevice ? this.ipAddr : this.Parent.ipAddr;
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort = this.DeviceType == EN_DeviceType.dt_Meter ? this.port : this.Parent == null || this.Parent is FrontDevice ? this.port : this.Parent.port;
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr();
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)this.SapId;

                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress))
                        {
                            throw new Exception("Please fill the IP Address of the device.");
                        }
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort))
                        {
                            throw new Exception("Please fill the Port of the device.");
                        }
                        this.connected = dlmsOper.GprsDirectlyConnect();
                        break;
                    case EN_CommType.ct_GPRS:
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr(this.DeviceType);
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)this.SapId;
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.CommunicationDeviceAddress = this.DeviceNo;//group
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteDeviceAddress = simNo;
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteActionType = 12;
                        this.connected = dlmsOper.RemoteDcuConnect();//远程连接
                        break;
                    case EN_CommType.ct_ByIECmanyFEPs:
                        this.connected = Global.ConnectByIECmanyFEPs(dlmsOper, this.DeviceNo);
                        break;
                    default:
                        dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = Global.GetClientMacAddr(this.DeviceType);
                        // This default branch always sets both server MAC addresses, whatever
                        // Global.IsSetByENCS says.
                        dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = Convert.ToUInt16(this.UpperAddr);
                        dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = Convert.ToUInt16(this.LowerAddr);
                        this.connected = dlmsOper.Connected(Global.connectkey);
                        break;
                }
                if (this.connected != ConnectResult.ConnectFailed)
                {
                    this.SerialInMeter = dlmsOper.GetClassDLMS.SerialNumberInMeter;
                    //校验是否能解析Diamond类型的电表
                    if (Global.metertype == EN_MeterType.Mt_TuNa && Global.meterSubType == EN_MeterSubType.ms_Diamond && this.DeviceNo.CompareTo(this.SerialInMeter) != 0)
                    {
                        // For that meter type and subtype, a device whose reported serial does not
                        // compare equal to DeviceNo is disconnected and marked failed, so the link
                        // survives only when the two numbers match.
                        this.DisConnect(dlmsOper);
                        this.connected = ConnectResult.ConnectFailed;
                    }
                }
            }
            else
            {
                this.connected = ConnectResult.ConnectFailed;
            }
        }

        /// <summary>
        /// Connects with a caller-supplied SAP id and concentrator address instead of this device's
        /// own. For RF, nSapid becomes the HDLC upper MAC and the client MAC comes from connType;
        /// every other commType uses DeviceConnect addressed by strConAddr. Only the RF path copies
        /// the reported serial, and neither path sets Global.FrameCounterDeviceNo_CurrentConnect.
        /// </summary>
        internal void connectEx(DLMSOperator dlmsOper, EN_CommType commType, int nSapid, string strConAddr,EN_ConnectType connType)
        {
            if (dlmsOper != null)
            {
                string pwd = Global.GetMechanismName();
                Global.SetDLMSOperatorValue(dlmsOper);
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.MechanismName = pwd;
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = pwd.CompareTo(Const.S_LowestLevel) == 0 ? false : true;

                if (commType == EN_CommType.ct_RF)
                {
                    dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = Global.GetClientMacAddr(connType);
                    // Convert.ToUInt16 throws OverflowException for nSapid outside 0 to 65535, and
                    // nothing here catches it.
                    dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = Convert.ToUInt16(nSapid);
                    dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = Convert.ToUInt16(this.LowerAddr);
                    this.connected = dlmsOper.Connected(Global.connectkey);
                    if (this.connected != ConnectResult.ConnectFailed)
                    {
                        this.SerialInMeter = dlmsOper.GetClassDLMS.SerialNumberInMeter;
                    }

                }
                else
                {
                    dlmsOper.GetClassDLMS.communicationParameters.GprsParam.CommunicationDeviceAddress = strConAddr;
                    dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr(connType);
                    dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)nSapid;
                    this.connected = dlmsOper.DeviceConnect();//远程连接
                }
            }
            else
            {
                this.connected = ConnectResult.ConnectFailed;
            }
        }

        /// <summary>
        /// Delegates to the library's Unregister with a null byte array; a null operator returns
        /// false.
        /// </summary>
        internal bool Unregister(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                return dlmsOper.GetClassDLMS._classDLMS.Unregister((byte[])null);
            }
            return false;
        }

        /// <summary>
        /// Starts device discovery through the script-table object; the OBIS code is set on
        /// classScriptTable and passed again to DiscoverMeter, and StopDiscover uses the same code.
        /// </summary>
        internal bool Discover(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classScriptTable.OBISCode = "00000A017DFF";
                return dlmsOper.GetClassDLMS.classScriptTable.DiscoverMeter("00000A017DFF");
            }
            return false;
        }

        /// <summary>
        /// Follows the connect branches but opens every link through CGIDeviceConnect with a mode
        /// number per route: 2 for Ethernet, 1 for GPRS by device or concentrator number, 3 for
        /// GPRS by remote ipAddr and 0 for the HDLC default, while IEC many-FEPs still goes through
        /// Global. Unlike connect, it makes no empty-address checks and catches no exceptions.
        /// </summary>
        internal void CGIConnect(DLMSOperator dlmsOper, EN_CommType commType)
        {
            if (dlmsOper != null)
            {
                string pwd = Global.GetMechanismName();
                Global.SetDLMSOperatorValue(dlmsOper);

                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.MechanismName = pwd;
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = pwd.CompareTo(Const.S_LowestLevel) == 0 ? false : true;

                switch (commType)
                {
                    case EN_CommType.ct_Ethernet://App上ip通信
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress = this.DeviceType == EN_DeviceType.dt_Meter ? this.ipAddr : this.Parent == null || this.Parent is FrontDevice ? this.ipAddr : this.Parent.ipAddr;
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort = this.DeviceType == EN_DeviceType.dt_Meter ? this.port : this.Parent == null || this.Parent is FrontDevice ? this.port : this.Parent.port;
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr();
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)this.SapId;
                        this.connected = dlmsOper.CGIDeviceConnect(2);
                        break;
                    case EN_CommType.ct_GPRS:
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr(this.DeviceType);
                        dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (ushort)this.SapId;
                        if (string.IsNullOrEmpty(this.ipAddr))
                        {
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.CommunicationDeviceAddress = this.DeviceType == EN_DeviceType.dt_Meter ? this.DeviceNo : this.concentratorID == 0 ? this.DeviceNo : this.ConcentratorNo;
                            this.connected = dlmsOper.CGIDeviceConnect(1);
                        }
                        else
                        {
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.CommunicationDeviceAddress = this.DeviceNo;
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteDeviceAddress = ipAddr;
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteActionType = remoteConnType;
                            this.connected = dlmsOper.CGIDeviceConnect(3);//远程连接
                        }

                        break;
                    case EN_CommType.ct_ByIECmanyFEPs:
                        this.connected = Global.ConnectByIECmanyFEPs(dlmsOper, this.DeviceNo);
                        break;
                    default:
                        dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = Global.GetClientMacAddr(this.DeviceType);
                        dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = Convert.ToUInt16(this.UpperAddr);
                        dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = Convert.ToUInt16(this.LowerAddr);
                        this.connected = dlmsOper.CGIDeviceConnect(0);
                        break;
                }
                if (this.connected != ConnectResult.ConnectFailed)
                {
                    this.SerialInMeter = dlmsOper.GetClassDLMS.SerialNumberInMeter;
                }
            }
            else
            {
                this.connected = ConnectResult.ConnectFailed;
            }
        }

        /// <summary>
        /// A null operator is ignored and connected keeps its value; otherwise the operator's own
        /// Connected flag decides whether the state is changed.
        /// </summary>
        internal void CGIDeviceDisconnect(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.CGIDeviceDisconnect();
                if (!dlmsOper.GetClassDLMS.Connected)
                {
                    // The state is marked ConnectFailed only when the library reports the link as down.
                    this._connected = ConnectResult.ConnectFailed;
                }
            }
        }

        //在使用外置扫描时使用
        internal string GetSubDevieNo(ushort sapId)
        {
            //parent有可能为空
            if (this.Parent != null && this.Parent is FrontDevice)
            {
                // Only a FrontDevice parent can resolve sub-device numbers, and it is asked with
                // this device's database id and the SAP id; any other case, including a null
                // parent, returns the empty string.
                return (this.Parent as FrontDevice).GetSubDeviceNo(this.iD, sapId);
            }
            return "";
        }

        /// <summary>
        /// Counterpart of Discover on the same OBIS code; returns the library's result, or false
        /// for a null operator.
        /// </summary>
        internal bool StopDiscover(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classScriptTable.OBISCode = "00000A017DFF";
                return dlmsOper.GetClassDLMS.classScriptTable.DiscoverMeterStop("00000A017DFF");
            }
            return false;
        }

    }
}
