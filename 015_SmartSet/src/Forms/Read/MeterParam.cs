/*
 * Holds a meter's identity and configuration parameters and fills them in four ways. Read,
 * ReadMeterType and the smaller Read* methods read single OBIS codes; ReadWithList does one
 * batched read through dlmsObjectList; the HHU path copies to and from a
 * PublicClass.MeterParamData record; the Set* methods write values to the meter. Values are cached
 * as display strings in private fields and DataItem results, with "--" meaning not yet filled.
 * ReadMeterType and the ParseMeterType overloads decode the meter type text into shared Global
 * settings and the owning meter's issp flag, which FillReadList then uses to decide whether CT and
 * PT ratios join the batched read. For the DiB/Diamond combination, CopyValueToDlmsList and
 * CopyDlmsListToValue keep the ForList objects and the cached strings in step.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using BLL;
using Utils;
using Melsazo.DLMS;

using System.Windows.Forms;
using SmartSet.Common;
using System.Text.RegularExpressions;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// 描述表身份参数的类
    /// </summary>
    public class MeterParam : BaseClass
    {
        #region PublicNewMember

        /// <summary>
        /// Wraps the logical device name item, which Read (non-India types), ReadLogicalDeviceName
        /// and the HHU copy methods fill; LogicalDeviceName exposes its Result as text.
        /// </summary>
        public DataItem COSEMLogicalDeviceName
        {
            get { return this.cOSEMLogicalDeviceName; }
            set { this.cOSEMLogicalDeviceName = value; }
        }

        /// <summary>
        /// Exposes the firmware DataItem. Its OBIS code is chosen from Global.ProjectVersion when
        /// the object is built, and ChangeFirmwareVersionOBIS may overwrite it before each
        /// ReadFirmwareVersion.
        /// </summary>
        public DataItem FirmwareVersin
        {
            get { return this.firmwareVersion; }
            set { this.firmwareVersion = value; }
        }

        /// <summary>
        /// Read fills this item only for the DiB, TuNa, DoryHK and IvoryHK meter types, never for
        /// Mt_India; CopyFromHHU and CopyDlmsListToValue can also set its Result.
        /// </summary>
        public DataItem DataParameterVersion
        {
            get { return this.dataParameterVersion; }
            set { this.dataParameterVersion = value; }
        }

        /// <summary>
        /// Owning meter. The parameterless constructor leaves it null; the guarded members then
        /// return "" or a fixed year-2000 time, drop status messages, and keep CT and PT out of the
        /// list read.
        /// </summary>
        private MeterClass meter;
        #endregion


        /// <summary>
        /// Having no setter, it is not written by XmlSerializer; it returns "" instead of null when
        /// the item is missing.
        /// </summary>
        public string LogicalDeviceName
        {
            get 
            {
                if (cOSEMLogicalDeviceName != null)
                {
                    return cOSEMLogicalDeviceName.Result;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// These string properties are plain accessors over cached fields that Read, ReadProgParam,
        /// the Set* methods, CopyFromHHU and CopyDlmsListToValue overwrite.
        /// </summary>
        public string manufature
        {
            get { return this._manufature; }
            set { this._manufature = value; }
        }

        /// <summary>
        /// Holds either the raw text read from the meter or, after an Mt_India read, a decoded
        /// label such as "3P-3W". ParseMeterType(DLMSOperator) decodes this cached text.
        /// </summary>
        public string metertype
        {
            get { return this._metertype; }
            set { this._metertype = value; }
        }

        /// <summary>
        /// Shows "--" until Read, SetCTRatio, CopyFromHHU or CopyDlmsListToValue stores a value.
        /// </summary>
        public string CTratio
        {
            get { return this._CTratio; }
            set { this._CTratio = value; }
        }

        public string PTratio
        {
            get { return this._PTratio; }
            set { this._PTratio = value; }
        }

        /// <summary>
        /// Filled only by the Mt_India branch of Read or by CopyFromHHU; no other method here reads
        /// or writes the year.
        /// </summary>
        public string manuyear
        {
            get { return this._manuyear; }
            set { this._manuyear = value; }
        }
        /// <summary>
        /// PC和HHU读表所有参数集合
        /// </summary>
        [XmlIgnore()]
        public DlmsObjectInstantce firmwareVersionForList = new DlmsObjectInstantce(1, "0100000200FF", 2);
        /// <summary>
        /// Built by converting the same dotted code that Read and ReadMeterType query, while its
        /// neighbours pass hex text directly. All ForList objects are left out of XML output and
        /// refreshed by ReadWithList.
        /// </summary>
        [XmlIgnore()]
        public DlmsObjectInstantce meterType = new DlmsObjectInstantce(1, SmartSet.Common.Common.OBISCode2Hex("1.0.94.98.41.255"), 2);
        [XmlIgnore()]
        public DlmsObjectInstantce cosemLogicalDeviceNameForList = new DlmsObjectInstantce(1, "00002A0000FF", 2);
        [XmlIgnore()]
        public DlmsObjectInstantce dataParameterVersionForList = new DlmsObjectInstantce(1, "01005E6228FF", 2);
        [XmlIgnore()]
        public DlmsObjectInstantce ctRatio = new DlmsObjectInstantce(1, "0100000402FF", 2);
        [XmlIgnore()]
        public DlmsObjectInstantce ptRatio = new DlmsObjectInstantce(1, "0100000403FF", 2);
        //新增参数
        [XmlIgnore()]
        public DlmsObjectInstantce energyLoadProfilePeriod = new DlmsObjectInstantce(7, "0100630101FF", 4);
        /// <summary>
        /// Both period entries use class 7 attribute 4 (profile generic capture period in DLMS),
        /// while the other list entries use class 1 attribute 2. The copy methods pair the pq entry
        /// with DemandPeriod and the energy entry with LoadProfilePeriod.
        /// </summary>
        [XmlIgnore()]
        public DlmsObjectInstantce pqLoadProfilePeriod = new DlmsObjectInstantce(7, "0100630102FF", 4);
        /// <summary>
        /// Batched read list rebuilt by FillReadList in the meter constructor and on every
        /// ReadWithList, so a later change of meter.issp changes which entries are requested.
        /// </summary>
        [XmlIgnore()]
        public List<DlmsObjectInstantce> dlmsObjectList = new List<DlmsObjectInstantce>();
        /// <summary>
        /// 用户自定义参数集合,以别名方式读写参数
        /// </summary>
        public List<DataItem> meterParamList = new List<DataItem>();

        /// <summary>
        /// Meter Type
        /// </summary>
        private string _metertype = "0";

        /// <summary>
        /// CT Ratio
        /// </summary>
        private string _CTratio = "--";

        /// <summary>
        /// PT Ratio
        /// </summary>
        private string _PTratio = "--";

        /// <summary>
        /// 表计生产厂商
        /// </summary>
        private string _manufature = "--";

        /// <summary>
        /// 表计生产年份
        /// </summary>
        private string _manuyear = "--";

        /// <summary>
        /// 需量、负荷数据采集周期
        /// </summary>
        private string _DemandPeriod = "--";

        /// <summary>
        /// 负荷曲线数据采集周期
        /// </summary>
        private string _LoadProfilePeriod = "--";

        /// <summary>
        /// Serial numbers come straight from the meter object and are "" when no meter is attached.
        /// </summary>
        public string Serialno
        {
            get
            {
                if (meter != null)
                {
                    return meter.serialno;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Reads the meter's SerialInMeter member rather than the serialno member used by Serialno.
        /// </summary>
        public string Sr_Meter
        {
            get
            {
                if (meter != null)
                {
                    return meter.SerialInMeter;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// Without a meter, the getter returns a new CustomDateTime built from fixed fields
        /// starting at year 2000 each time, and the setter discards the assignment.
        /// </summary>
        public CustomDateTime metertime
        {
            get
            {
                if(meter != null)
                {
                    return meter.metertime;
                }
                return new CustomDateTime("2000", "1", "1", "1", "0", "0", "0");
            }
            set
            {
                if (meter != null)
                {
                    meter.metertime = value;
                }
            }
        }

        /// <summary>
        /// Filled from 1.0.0.8.0.255 by Read (Mt_India only), ReadProgParam and ReadDemandPeriod,
        /// and by SetDemandPeriod after a successful write.
        /// </summary>
        public string DemandPeriod 
        {
            get
            {
                return this._DemandPeriod;
            }
            set
            {
                this._DemandPeriod = value;
            }
        }

        /// <summary>
        /// Filled from 1.0.0.8.4.255 by Read (Mt_India only), ReadProgParam and
        /// ReadLoadProfilePeriod, and by SetLoadProfilePeriod after a successful write.
        /// </summary>
        public string LoadProfilePeriod
        {
            get
            {
                return this._LoadProfilePeriod;
            }
            set
            {
                this._LoadProfilePeriod = value;
            }
        }


        //--------------------------------------常规参数----------------------------------------

        /// <summary>
        /// 逻辑装置COSEM名称
        /// 0.0.42.0.0.255
        /// </summary>
        //1是class id
        private DataItem cOSEMLogicalDeviceName = new DataItem("COSEM logical device name", "0.0.42.0.0.255", 1, 2, RegisterType.Undefined, "--");

        /// <summary>
        /// 数据参数版本标识
        /// 1.0.94.98.40.255
        /// </summary>
        private DataItem dataParameterVersion = new DataItem("Data parameter version", "1.0.94.98.40.255", 1, 2, RegisterType.OctetString, "--");

        /// <summary>
        /// 固件版本
        /// 0.1.0.2.1.255
        /// </summary>
        private DataItem firmwareVersion = new DataItem("Firmware version", Global.ProjectVersion == "Camel" ? "1.0.0.2.0.255" : "0.1.0.2.1.255", 1, 2, RegisterType.Undefined, "--");

        //--------------------------------------常规参数----------------------------------------

        public MeterParam( )
        {
        }
        /// <summary>
        /// Seeds every ForList value with the same "--" placeholder the cached strings start with.
        /// The parameterless constructor skips this seeding and leaves dlmsObjectList empty until
        /// ReadWithList fills it.
        /// </summary>
        public MeterParam(MeterClass _meter)
        {
            meter = _meter;
            this.firmwareVersionForList.Value = "--";
            this.meterType.Value = "--";
            this.cosemLogicalDeviceNameForList.Value = "--";
            this.dataParameterVersionForList.Value = "--";
            this.ctRatio.Value = "--";
            this.ptRatio.Value = "--";
            this.energyLoadProfilePeriod.Value = "--";
            this.pqLoadProfilePeriod.Value = "--";
            // Must follow the assignment of meter, because FillReadList reads meter.issp to decide
            // whether the CT and PT entries are added.
            FillReadList();
        }

        /// <summary>
        /// 此处OBIS码号，根据项目不同，设置相应值，
        /// 在meter构造函数之后，构造函数外部调用（不能放在构造函数里）
        /// </summary>
        private void ChangeFirmwareVersionOBIS()
        {
            // A DeviceClass whose DeviceType is dt_Meter keeps the OBIS code chosen at
            // construction; every other object falls through to the DoryHK check.
            if(meter is Configure.DeviceClass)
            {
                if((meter as Configure.DeviceClass).DeviceType == EN_DeviceType.dt_Meter)
                {
                    return;
                }
            }
            // The new code is written into firmwareVersion itself and stays for all later reads;
            // nothing here switches it back.
            if (Global.metertype == EN_MeterType.Mt_DoryHK)
            {
                if(firmwareVersion != null)
                {
                    firmwareVersion.OBIS = "1.2.0.2.0.255";
                }
            }
        }

        public void LoadMeterParamList(string[] myParams)
        {
            // Rebuilds the custom list from scratch, so earlier items and their results are
            // dropped. Each ReadModel supplies name, OBIS, class id, attribute, register type and
            // initial result, in that constructor order.
            meterParamList.Clear();
            List<SmartSet.VO.ReadModel> virmodels = Global.getReadParamList(myParams);

            DataItem item=null;
            for (int i = 0; i < virmodels.Count; i++)
            {
                item = new DataItem(virmodels[i].getName(),
                    virmodels[i].getObis(),
                    virmodels[i].getClassid(),
                    virmodels[i].getAttribute(),
                    virmodels[i].getRegistertype(),
                    virmodels[i].getResult());
                meterParamList.Add(item);
            }
        }

        /// <summary>
        /// 用户自定义读取参数
        /// </summary>
        /// <param name="dlmsoper"></param>
        public void readMeterParamList(DLMSOperator dlmsoper)
        {
            DataItem item = new DataItem();
            for (int i = 0; i < meterParamList.Count; i++)
            {
                // Items are read one after another on the same operator. No per-item outcome is
                // collected here; each result lives in the item's own Result.
                meterParamList[i].ReadAndParseUnit(dlmsoper);
            }
        }

        /// <summary>
        /// 读取所有参数
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool Read(DLMSOperator dlmsoper)
        {
            // ret becomes false only for a null operator. An HDLCException anywhere in the
            // sequence stops it, posts the message through the meter's status text and returns
            // false; other exception types leave the method.
            bool ret = true;
            try
            {
                if (dlmsoper != null)
                {
                    // Firmware is read first for every meter type. Each progress step is 10:
                    // Mt_India makes nine UpdateProgress calls, while the DiB/TuNa/DoryHK/IvoryHK
                    // branch and any other type make five.
                    ReadFirmwareVersion(dlmsoper);
                    UpdateProgress(10);
                    // The Mt_India branch reads manufacturer, year and type from the 0.0.96.1.1,
                    // 0.0.96.1.4 and 0.0.94.91.9 codes (each ending in .255). The manufacturer
                    // text is cut down to printable ASCII 0x20 to 0x7E.
                    if (Global.metertype == EN_MeterType.Mt_India)
                    {
                        //Manufacture Name
                        _manufature = Global.GetOBISValue(dlmsoper, "0.0.96.1.1.255", "1", 2);
                        //remove none-ascii characters
                        _manufature = Regex.Replace(_manufature, @"[^\x20-\x7E]", "");
                        UpdateProgress(10);
                        //Year Of Manufacture
                        _manuyear = Global.GetOBISValue(dlmsoper, "0.0.96.1.4.255", "1", 2);
                        UpdateProgress(10);
                        //Meter Type
                        _metertype = Global.GetOBISValue(dlmsoper, "0.0.94.91.9.255", "1", 2);
                        try
                        {
                            // A read that returned S_ReadNullValue keeps its marker text.
                            // Convert.ToInt16 throws on non-numeric text, and the empty catch then
                            // keeps the raw reading. Example: "0" becomes "3P-3W", "1" becomes
                            // "3P-4W", and "5" stays "5". Unlike ReadMeterType, this path leaves
                            // meter.issp alone.
                            if (_metertype.CompareTo(Const.S_ReadNullValue) != 0)
                            {
                                Int16 type = Convert.ToInt16(_metertype);
                                switch (type)
                                {
                                    case 0:  //SP
                                        this._metertype = "3P-3W";
                                        break;
                                    case 1:  //CP
                                        this._metertype = "3P-4W";
                                        break;
                                    default:
                                        this._metertype = _metertype;
                                        break;
                                }
                            }
                        }
                        catch
                        { }
                    }
                    else if (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype==EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
                    {
                        // This branch stores the raw type text without decoding it, since
                        // ParseMeterType is not called here, and reads both DataItems into their
                        // Result.
                        _metertype = Global.GetOBISValue(dlmsoper, "1.0.94.98.41.255", "1", 2);
                        cOSEMLogicalDeviceName.Read(dlmsoper, true);
                        dataParameterVersion.Read(dlmsoper, true);
                    }
                    UpdateProgress(10);
                    // CT and PT are read here for every meter type, whatever issp says, unlike the
                    // batched list in FillReadList.
                    _CTratio = Global.GetOBISValue(dlmsoper, "1.0.0.4.2.255", "1", 2);
                    UpdateProgress(10);
                    _PTratio = Global.GetOBISValue(dlmsoper, "1.0.0.4.3.255", "1", 2);
                    UpdateProgress(10);
                    if (Global.metertype == EN_MeterType.Mt_India)
                    {
                        _DemandPeriod = Global.GetOBISValue(dlmsoper, "1.0.0.8.0.255", "1", 2);
                        UpdateProgress(10);
                        _LoadProfilePeriod = Global.GetOBISValue(dlmsoper, "1.0.0.8.4.255", "1", 2);
                        UpdateProgress(10);
                    }

                    if (meter != null)
                    {
                        // The meter's own number read runs last, and only when a meter is
                        // attached.
                        meter.ReadMeterNo(dlmsoper, true);
                    }
                    UpdateProgress(10);
                }
                else
                {
                    ret = false;
                }
            }
            catch (HDLCException e)
            {
                ShowStatusText(e.Message, en_state.en_error);
                return false;
            }
            return ret;	
        }

        /// <summary>
        /// 读取固件版本
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool ReadFirmwareVersion(DLMSOperator dlmsoper)
        {
            //固件版本号和常规读表不要求相同的OBIS码
            ChangeFirmwareVersionOBIS();
            // Returns the DataItem's own read result. No progress step is reported here; Read
            // reports one after calling this.
            return firmwareVersion.Read(dlmsoper, true);
        }

        /// <summary>
        /// 读取一类参数
        /// </summary>
        /// <returns></returns>
        public bool ReadWithList(DLMSOperator dlmsoper)
        {
            // The list is refilled on every call, so CT/PT inclusion follows the current issp.
            // ReadValueWithList signals success with 0; any other return counts as failure. Status
            // goes through base.ShowStateText, not the meter-routed ShowStatusText.
            if ((dlmsoper != null) && (dlmsObjectList != null))
            {
                FillReadList();
                if (dlmsoper.GetDLMSService.ReadValueWithList(dlmsObjectList) == 0)
                {
                    base.ShowStateText(Const.S_Read + " meter parameter " + Const.S_Succ, en_state.en_normal);
                    return true;
                }
                base.ShowStateText(Const.S_Read + " meter parameter " + Const.S_Fail, en_state.en_error);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 准备一类参数读取列表
        /// </summary>
        private void FillReadList()
        {
            // Entry order is fixed: firmware, type, logical device name, data parameter version,
            // energy period, pq period, then CT and PT. CT and PT are added only when a meter is
            // attached and its issp is false, giving six or eight entries.
            if (this.dlmsObjectList == null)
            {
                this.dlmsObjectList = new List<DlmsObjectInstantce>();
            }
            this.dlmsObjectList.Clear();
            this.dlmsObjectList.Add(this.firmwareVersionForList);
            this.dlmsObjectList.Add(this.meterType);
            this.dlmsObjectList.Add(this.cosemLogicalDeviceNameForList);
            this.dlmsObjectList.Add(this.dataParameterVersionForList);
            this.dlmsObjectList.Add(this.energyLoadProfilePeriod);
            this.dlmsObjectList.Add(this.pqLoadProfilePeriod);
            if (meter != null && !meter.issp)
            {
                this.dlmsObjectList.Add(this.ctRatio);
                this.dlmsObjectList.Add(this.ptRatio);
            }

        }

        public override bool ExportXML(string filename)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public override bool ImportXML(string filename)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void CopyFromHHU(PublicClass.MeterParamData meterParamData)
        {
            // A null record is ignored and leaves every value unchanged. Otherwise each fixed
            // field is overwritten directly with whatever the record holds, including null.
            if (meterParamData != null)
            {
                this.firmwareVersion.Result = meterParamData.sFirmwareVersion;
                this._CTratio = meterParamData.sInternalCTRatio;
                this._manufature = meterParamData.sManufacturerName;
                this._manuyear = meterParamData.sYearOfManufacture;
                this._PTratio = meterParamData.sInternalPTRatio;
                this._metertype = meterParamData.sMeterType;
                this._DemandPeriod = meterParamData.sDemandPeriod;
                this._LoadProfilePeriod = meterParamData.sLoadProfilePeriod;
                this.cOSEMLogicalDeviceName.Result = meterParamData.sCOSEMLogicalDeviceName;
                this.dataParameterVersion.Result = meterParamData.sDataParameterVersion;
                //额外参数，通过利用HHU读到的东西完成PC的读取功能
                if ((Global.metertype == EN_MeterType.Mt_DiB && Global.meterSubType == EN_MeterSubType.ms_Diamond))
                {
                    // For DiB/Diamond, the copied values are also pushed into the ForList objects;
                    // CopyToHHU pulls them back through CopyDlmsListToValue before writing the
                    // record.
                    CopyValueToDlmsList();
                }
                //拷贝拓展列表
                CopyExtendedListFromHHU(meterParamData.meterDataObjectList);
            }
        }

        /// <summary>
        ///  拷贝HHU拓展列表到用户自定义列表
        /// </summary>
        /// <param name="meterDataList"></param>
        private void CopyExtendedListFromHHU(List<PublicClass.MeterDataObject> meterDataList)
        {
            // A null source list leaves meterParamList untouched. Otherwise the list is cleared
            // and rebuilt with only Name, OBIS and Result set on each new DataItem; other fields
            // keep what the parameterless DataItem constructor gives them.
            if ((meterParamList != null ) && (meterDataList != null))
            {
                meterParamList.Clear();

                foreach (PublicClass.MeterDataObject meterdata in meterDataList)
                {
                    DataItem item = new DataItem();
                    item.Name = meterdata.Description;
                    item.OBIS = meterdata.OBIS;
                    item.Result = meterdata.Val;

                    meterParamList.Add(item);
                }
            }
        }

        /// <summary>
        /// 拷贝数据-显示到DLMS对象列表
        /// </summary>
        private void CopyValueToDlmsList()
        {
            // Pairs the pq list entry with _DemandPeriod and the energy entry with
            // _LoadProfilePeriod; CopyDlmsListToValue uses the same pairing in reverse.
            this.firmwareVersionForList.Value = this.firmwareVersion.Result;
            this.ctRatio.Value = this._CTratio;
            this.ptRatio.Value = this._PTratio;
            this.meterType.Value = this._metertype;
            this.pqLoadProfilePeriod.Value = this._DemandPeriod;
            this.energyLoadProfilePeriod.Value = this._LoadProfilePeriod;
            this.cosemLogicalDeviceNameForList.Value = this.cOSEMLogicalDeviceName.Result;
            this.dataParameterVersionForList.Value = this.dataParameterVersion.Result;
        }

        public void CopyToHHU(PublicClass.MeterParamData meterParamData)
        {
            // TuNa meters exchange only the extended list; the record's fixed fields keep whatever
            // they held before.
            if (Global.metertype == EN_MeterType.Mt_TuNa)
            {
                CopyExtendedListToHHU(meterParamData.meterDataObjectList);
                return;
            }
            //拷贝DLMS列表，解决PC读取参数和HHU相关联问题
            if ((Global.metertype == EN_MeterType.Mt_DiB && Global.meterSubType == EN_MeterSubType.ms_Diamond))
            {
                // Pulls the latest list-read values into the cached fields first, so the record
                // written below reflects them.
                CopyDlmsListToValue();
            }
            meterParamData.sFirmwareVersion = this.firmwareVersion.Result;
            meterParamData.sInternalCTRatio = this._CTratio;
            meterParamData.sManufacturerName = this._manufature;
            meterParamData.sYearOfManufacture = this._manuyear;
            meterParamData.sInternalPTRatio = this._PTratio;
            meterParamData.sMeterType = this._metertype;
            meterParamData.sDemandPeriod = this._DemandPeriod;
            meterParamData.sLoadProfilePeriod = this._LoadProfilePeriod;
            meterParamData.sCOSEMLogicalDeviceName = this.cOSEMLogicalDeviceName.Result;
            meterParamData.sDataParameterVersion = this.dataParameterVersion.Result;
        }

        /// <summary>
        /// 拷贝用户自定义列表到HHU拓展列表
        /// </summary>
        /// <param name="meterDataList"></param>
        private void CopyExtendedListToHHU(List<PublicClass.MeterDataObject> meterDataList)
        {
            if ((meterParamList != null) && (meterDataList != null))
            {
                // The target list is cleared before filling, so the HHU side ends with exactly the
                // custom items, in meterParamList order, each carrying Name, OBIS and Result.
                meterDataList.Clear();
                foreach (DataItem data in meterParamList)
                {
                    PublicClass.MeterDataObject meterdata = new PublicClass.MeterDataObject();
                    meterdata.Description = data.Name;
                    meterdata.OBIS = data.OBIS;
                    meterdata.Val = data.Result;

                    meterDataList.Add(meterdata);
                }
            }
        }

        /// <summary>
        /// 将DLMS对象列表，拷贝到参数值属性
        /// </summary>
        public void CopyDlmsListToValue()
        {
            // Each field is copied only when its list Value is non-null, so such an entry keeps
            // the previous cached string. Values are turned into text with ToString.
            if (this.firmwareVersionForList.Value != null)
            {
                this.firmwareVersion.Result = this.firmwareVersionForList.Value.ToString();
            }
            if (this.ctRatio.Value != null)
            {
                this._CTratio = this.ctRatio.Value.ToString();
            }
            if (this.ptRatio.Value != null)
            {
                this._PTratio = this.ptRatio.Value.ToString();
            }
            if (this.meterType.Value != null)
            {
                this._metertype = this.meterType.Value.ToString();
            }
            if (this.pqLoadProfilePeriod.Value != null)
            {
                this._DemandPeriod = this.pqLoadProfilePeriod.Value.ToString();
            }
            if (this.energyLoadProfilePeriod.Value != null)
            {
                this._LoadProfilePeriod = this.energyLoadProfilePeriod.Value.ToString();
            }
            if (this.cosemLogicalDeviceNameForList.Value != null)
            {
                this.cOSEMLogicalDeviceName.Result = this.cosemLogicalDeviceNameForList.Value.ToString();
            }
            if (this.dataParameterVersionForList.Value != null)
            {
                this.dataParameterVersion.Result = this.dataParameterVersionForList.Value.ToString();
            }
        }

        /// <summary>
        /// 读取参数化编程时候的参数
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool ReadProgParam(DLMSOperator dlmsoper)
        {
            // Demand period is read before load profile period, each followed by a progress step
            // of 10. The reads are not checked, so true only means an operator was supplied.
            if (dlmsoper != null)
            {
                ReadDemandPeriod(dlmsoper);
                UpdateProgress(10);
                ReadLoadProfilePeriod(dlmsoper);
                UpdateProgress(10);
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 读取连续采集周期
        /// </summary>
        /// <param name="dlmsoper"></param>
        public void ReadLoadProfilePeriod(DLMSOperator dlmsoper)
        {
            // Overwrites the cached value with whatever text GetOBISValue returns, without
            // checking it; ReadDemandPeriod does the same for 1.0.0.8.0.255.
            _LoadProfilePeriod = Global.GetOBISValue(dlmsoper, "1.0.0.8.4.255", "1", 2);
        }

        /// <summary>
        /// 读取需量周期
        /// </summary>
        /// <param name="dlmsoper"></param>
        public void ReadDemandPeriod(DLMSOperator dlmsoper)
        {
            _DemandPeriod = Global.GetOBISValue(dlmsoper, "1.0.0.8.0.255", "1", 2);
        }
        /// <summary>
        /// 设电流变比
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetCTRatio(DLMSOperator dlmsoper, UInt16 value)
        {
            // The shared classData object must get its OBIS code, attribute 2 and value before
            // Set() is called. _CTratio changes only after Set() succeeds, so a failed write keeps
            // the previous value displayed. Example: a successful write of 200 stores "200".
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("1.0.0.4.2.255");
                dlmsoper.GetClassDLMS.classData.AttributeID = 2;
                dlmsoper.GetClassDLMS.classData.Value = value;
                if(dlmsoper.GetClassDLMS.classData.Set())
                {
                    ShowStatusText("Set CT ratio " + Const.S_Succ, en_state.en_normal);
                    _CTratio = value.ToString();
                    return true;
                }
                ShowStatusText("Set CT ratio " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            ShowStatusText(Const.S_ObjNull, en_state.en_error);
            return false;
        }
        /// <summary>
        /// 设电压变比
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetPTRatio(DLMSOperator dlmsoper, UInt16 value)
        {
            // Same sequence as SetCTRatio, on the PT code 1.0.0.4.3.255; a null operator posts
            // S_ObjNull and returns false.
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("1.0.0.4.3.255");
                dlmsoper.GetClassDLMS.classData.AttributeID = 2;
                dlmsoper.GetClassDLMS.classData.Value = value;
                if (dlmsoper.GetClassDLMS.classData.Set())
                {
                    ShowStatusText("Set PT ratio " + Const.S_Succ, en_state.en_normal);
                    _PTratio = value.ToString();
                    return true;
                }
                ShowStatusText("Set PT ratio " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            ShowStatusText(Const.S_ObjNull, en_state.en_error);
            return false;
        }
        /// <summary>
        /// 设需量周期
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetDemandPeriod(DLMSOperator dlmsoper, UInt32 value)
        {
            // Takes a UInt32, unlike the 16-bit ratio setters. On success _DemandPeriod becomes
            // the decimal text; for example, 900 becomes "900".
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("1.0.0.8.0.255");
                dlmsoper.GetClassDLMS.classData.AttributeID = 2;
                dlmsoper.GetClassDLMS.classData.Value = value;
                if (dlmsoper.GetClassDLMS.classData.Set())
                {
                    ShowStatusText(Const.S_SetDemandPeriod + Const.S_Succ, en_state.en_normal);
                    _DemandPeriod = value.ToString();
                    return true;
                }
                ShowStatusText(Const.S_SetDemandPeriod + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            ShowStatusText(Const.S_ObjNull, en_state.en_error);
            return false;
        }

        /// <summary>
        /// Routes status text to the owning meter; with no meter attached, the message is dropped.
        /// </summary>
        private void ShowStatusText(string p, en_state en_state)
        {
            if (meter != null)
            {
                meter.ShowStatusText(p, en_state);
            }
        }
        /// <summary>
        ///  设负荷周期
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool SetLoadProfilePeriod(DLMSOperator dlmsoper, UInt32 value)
        {
            // Writes attribute 2 of 1.0.0.8.4.255 and updates _LoadProfilePeriod only after Set()
            // succeeds.
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("1.0.0.8.4.255");
                dlmsoper.GetClassDLMS.classData.AttributeID = 2;
                dlmsoper.GetClassDLMS.classData.Value = value;
                if (dlmsoper.GetClassDLMS.classData.Set())
                {
                    ShowStatusText(Const.S_SetLoadProfilePeriod + Const.S_Succ, en_state.en_normal);
                    _LoadProfilePeriod = value.ToString();
                    return true;
                }
                ShowStatusText(Const.S_SetLoadProfilePeriod + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            ShowStatusText(Const.S_ObjNull, en_state.en_error);
            return false;
        }

        /// <summary>
        /// 只读取表计类型
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool ReadMeterType(DLMSOperator dlmsOper)
        {
            // Any exception escaping the branches, including from ParseMeterType, is logged and
            // turns into false. A meter type outside the listed ones does nothing and still
            // returns true.
            try
            {
                if (Global.metertype == EN_MeterType.Mt_India)
                {
                    _metertype = Global.GetOBISValue(dlmsOper, "0.0.94.91.9.255", "1", 2);
                    try
                    {
                        // Unlike Read, this path also sets meter.issp: code 0 makes it true, and
                        // code 1 or any other number makes it false. If Convert.ToInt16 throws,
                        // the empty catch leaves issp unchanged and _metertype keeps the raw text.
                        if (_metertype.CompareTo(Const.S_ReadNullValue) != 0)
                        {
                            Int16 type = Convert.ToInt16(_metertype);
                            switch (type)
                            {
                                case 0:  //SP
                                    this._metertype = "3P-3W";
                                    break;
                                case 1:  //CP
                                    this._metertype = "3P-4W";
                                    break;
                                default:
                                    this._metertype = _metertype;
                                    break;
                            }
                            if (meter != null)
                            {
                                meter.issp = type == 0;
                            }
                        }
                    }
                    catch
                    { }
                }
                else if (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
                {
                        // The raw text is stored and then decoded by the operator overload of
                        // ParseMeterType, which also passes the resulting project type to the DLMS
                        // class.
                        _metertype = Global.GetOBISValue(dlmsOper, "1.0.94.98.41.255", "1", 2);
                        ParseMeterType(dlmsOper);
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 根据表型描述解析表类型
        /// </summary>
        /// <param name="type"></param>
        private void ParseMeterType(string type)
        {
            // issp is set to true before the prefix check. Type text shorter than two characters
            // skips the prefix switch but still reaches the tariff parsers, which check their own
            // lengths.
            if (meter != null)
            {
                meter.issp = true;
            }
            if (type.Length > 1)
            {
                // The first two characters can change Global.metertype or Global.meterSubType. PR
                // selects ms_Ivory and checks the Ivory flag; MB103A selects ms_Ivory, while other
                // MB text switches to Mt_IvoryHK. MA switches to Mt_DoryHK, T1 and T3 set only
                // issp, and any other prefix is treated as Diamond.
                switch (type.Substring(0, 2))
                {
                    case "PR":
                        Global.meterSubType = EN_MeterSubType.ms_Ivory;
                        ParseIvoryType(type);
                        break;
                    case "MB":
                        if (type.Substring(0, 6).CompareTo("MB103A") == 0)
                        {
                            Global.meterSubType = EN_MeterSubType.ms_Ivory;
                        }
                        else
                        {
                            Global.metertype = EN_MeterType.Mt_IvoryHK;
                        }
                        break;
                    case "MA":
                        Global.metertype = EN_MeterType.Mt_DoryHK;
                        ParseDoryType(type);
                        break;
                    case "T1":
                        meter.issp = true;
                        break;
                    case "T3":
                        meter.issp = false;
                        break;
                    default:
                        Global.meterSubType = EN_MeterSubType.ms_Diamond;
                        ParseDiamondType(type);
                        break;
                }
            }
            // Tariff counts are parsed from every type text, whatever its prefix.
            ParseEnergyTariffNum(type);
            ParseDemandTariffNum(type);
        }

        /// <summary>
        /// Parse Dory Type
        /// </summary>
        /// <param name="type"></param>
        private void ParseDoryType(string type)
        {
            // The character at index 2 sets the wiring flag: "1" sets issp true, "3" sets it
            // false, and anything else keeps the true value from ParseMeterType. Example: text
            // starting "MA3" gives issp false.
            if (type.Length > 3)
            {
                if (meter != null)
                {
                    switch (type.Substring(2, 1))
                    {
                        case "1":  //CP
                            meter.issp = true;
                            break;
                        case "3":  //SP
                            meter.issp = false;
                            break;
                    }
                }
            }
            // This check reads the cached metertype property, not the type parameter. A 'P' at
            // index 13 sets prepay mode; no other value resets it. ParseDemandTariffNum reads the
            // same character.
            if (metertype.Length > 13)
            {
                if (metertype[13] == 'P')
                {
                    Global.prepayMode = EN_PrepayMode.pm_Prepay;
                }
            }            
        }

        /// <summary>
        /// 解析钻石类型
        /// </summary>
        /// <param name="type"></param>
        private void ParseDiamondType(string type)
        {
            // The characters at indexes 1 and 2 form the code. 10 and 11 keep issp true; 30 to 33
            // set it false, and 30, 31 and 32 also choose pmt_PPDC, pmt_LVCT and pmt_HVCT.
            // Example: text whose second and third characters are "31" gives issp false and
            // pmt_LVCT.
            if (type.Length > 3)
            {
                if (meter != null)
                {
                    string typetemp = type.Substring(1, 2);
                    string value = typetemp;
                    switch (value)
                    {
                        case "10":  //CP
                            meter.issp = true;
                            break;
                        case "11": //TOU:CP
                            meter.issp = true;
                            break;
                        case "30":  //SP
                            meter.issp = false;
                            meter.PpMeterType = EN_PPMeterType.pmt_PPDC;
                            break;
                        case "31":
                            meter.issp = false;
                            meter.PpMeterType = EN_PPMeterType.pmt_LVCT;
                            break;
                        case "32":
                            meter.issp = false;
                            meter.PpMeterType = EN_PPMeterType.pmt_HVCT;
                            break;
                        case "33":
                            meter.issp = false;
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// 解析Ivory表类型
        /// </summary>
        /// <param name="type"></param>
        private void ParseIvoryType(string type)
        {
            // Needs at least 16 characters. A 'P' at index 15 selects it_Ivory, 'B' selects
            // it_IvoryN, and any other character leaves Global.ivoryType as it was.
            if (type.Length > 15)
            {
                char bit = type[15];
                switch (bit)
                {
                    case 'P':
                        Global.ivoryType = EN_IvoryType.it_Ivory;
                        break;
                    case 'B':
                        Global.ivoryType = EN_IvoryType.it_IvoryN;
                        break;
                }
            }
        }
        /// <summary>
        /// Index 12 holds the energy tariff character, and the stored count is the mapped value
        /// plus one: '4' gives 5, and 'A' gives 13.
        /// </summary>
        private void ParseEnergyTariffNum(string type)
        {
            if (type.Length > 12)
            {
                char bit = type[12];
                Global.tariffnum = this.ParseTariffNum(bit) + 1;
            }
        }

        /// <summary>
        /// Only '0', '1', '2', '4', '8' and 'A' are matched. Any other character, such as '3' or
        /// lowercase 'a', falls back to 8, so the caller stores 9.
        /// </summary>
        private int ParseTariffNum(char bit)
        {
            switch (bit)
            {
                case '0': return 0;
                case '1': return 1;
                case '2': return 2;
                case '4': return 4;
                case '8': return 8;
                case 'A': return 12;
                default: return 8;
            }
        }

        /// <summary>
        /// Index 13 holds the demand tariff character, mapped the same way plus one. A 'P' there,
        /// which ParseDoryType reads as prepay, falls to the default and gives 9.
        /// </summary>
        private void ParseDemandTariffNum(string type)
        {
            if (type.Length > 13)
            {
                char bit = type[13];
                Global.DemandTariffNum = this.ParseTariffNum(bit) + 1;
            }
        }

        /// <summary>
        /// 单独读取NDLC，写进度条，
        /// 这样，在单任务读取按钮时候，没有UI界面
        /// </summary>
        /// <param name="dlmsoper"></param>
        internal void ReadLogicalDeviceName(DLMSOperator dlmsoper)
        {
            // Reads only the logical device name item and reports no progress step.
            if (cOSEMLogicalDeviceName != null)
            {
                cOSEMLogicalDeviceName.Read(dlmsoper, true);
            }
        }

        internal void ParseMeterType(DLMSOperator dlmsOper)
        {
            // Type text equal to S_ReadNullValue, or a null operator, skips parsing and leaves the
            // Global settings and the DLMS class untouched.
            if (_metertype.CompareTo(Const.S_ReadNullValue) != 0)
            {
                if (dlmsOper != null)
                {
                    // Parsing must run before the two assignments below, because it may change
                    // Global.metertype and Global.meterSubType, and the integers handed to the
                    // DLMS class are taken from those globals afterwards.
                    ParseMeterType(_metertype);
                    //将表型信息，保存到dlmsoper，解决后面报文加密问题
                    dlmsOper.GetClassDLMS.ProjectType = (int)Global.metertype;
                    dlmsOper.GetClassDLMS.ProjectSubType = (int)Global.meterSubType;
                }
            }
        }


        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
    }

}
