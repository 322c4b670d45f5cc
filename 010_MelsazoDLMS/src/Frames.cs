using System.Collections.Generic;
using System;

namespace Melsazo.DLMS {
    /// <summary>
    /// 当前状态信息
    /// </summary>
    public struct MarsConfigTable {
        /// <summary>
        /// 当前时间
        /// </summary>
        public CustomDateTime DateTime;
        /// <summary>
        /// 是否开启夏令时
        /// </summary>
        public bool DaylightSaving;
        /// <summary>
        /// 夏令时开始时间
        /// null表示是不固定的某星期几
        /// </summary>
        public CustomDateTime DaylightStart;
        /// <summary>
        /// 夏令时结束时间
        /// </summary>
        public CustomDateTime DaylightFinish;
        /// <summary>
        /// 夏令时偏离时间
        /// TD2：是时差，东为正
        /// </summary>
        public short TimeZone;
        /// <summary>
        /// 当前费率
        /// </summary>
        public string Tariff;
        /// <summary>
        /// 自动结算日信息
        /// </summary>
        public List<ExecutionDateTime> AutomaticEndOfBP;

        /// <summary>
        /// 负荷记录曲线记录周期
        /// </summary>
        public uint IntegrationInterval4LoadProfile;
        /// <summary>
        /// 长时间停电阈值
        /// </summary>
        public ushort TimeThreshold4LongPowerFailure;
        /// <summary>
        /// 长时间停电阈值
        /// </summary>
        public ScalerUnit SUTimeThreshold4LongPowerFailure;
        /// <summary>
        /// 电压暂降阈值
        /// </summary>
        public ushort Threshold4VoltageReduction;
        /// <summary>
        /// 电压暂降阈值
        /// </summary>
        public ScalerUnit SUThreshold4VoltageReduction;
        /// <summary>
        /// 电压暂降时间阈值
        /// </summary>
        public ushort TimeThreshold4VoltageReduction;
        /// <summary>
        /// 电压暂降时间阈值
        /// </summary>
        public ScalerUnit SUTimeThreshold4VoltageReduction;
        /// <summary>
        /// 电压暂升阈值
        /// </summary>
        public ushort Threshold4VoltageIncrease;
        /// <summary>
        /// 电压暂升阈值
        /// </summary>
        public ScalerUnit SUThreshold4VoltageIncrease;
        /// <summary>
        /// 电压暂升时间阈值
        /// </summary>
        public ushort TimeThreshold4VoltageIncrease;
        /// <summary>
        /// 电压暂升昂时间阈值
        /// </summary>
        public ScalerUnit SUTimeThreshold4VoltageIncrease;
        /// <summary>
        /// 电压不平衡阈值
        /// </summary>
        public ushort Threshold4VoltageUnbalance;
        /// <summary>
        /// 电压不平衡阈值
        /// </summary>
        public ScalerUnit SUThreshold4VoltageUnbalance;
        /// <summary>
        /// 电压不平衡时间阈值
        /// </summary>
        public ushort TimeThreshold4VoltageUnbalance;
        /// <summary>
        /// 电压不平衡时间阈值
        /// </summary>
        public ScalerUnit SUTimeThreshold4VoltageUnbalance;
        /// <summary>
        /// 电流不平衡阈值
        /// </summary>
        public ushort Threshold4CurrentUnbalance;
        /// <summary>
        /// 电流不平衡阈值
        /// </summary>
        public ScalerUnit SUThreshold4CurrentUnbalance;
        /// <summary>
        /// 电流不平衡时间阈值
        /// </summary>
        public ushort TimeThreshold4CurrentUnbalance;
        /// <summary>
        /// 电流不平衡时间阈值
        /// </summary>
        public ScalerUnit SUTimeThreshold4CurrentUnbalance;
        /// <summary>
        /// 电流反相序时间阈值
        /// </summary>
        public ushort TimeThreshold4CurrentInversion;
        /// <summary>
        /// 电流反相序时间阈值
        /// </summary>
        public ScalerUnit SUTimeThreshold4CurrentInversion;
        /// <summary>
        /// 电流失流阈值
        /// </summary>
        public ushort Threshold4CurrentLost;
        /// <summary>
        /// 电流失流阈值
        /// </summary>
        public ScalerUnit SUThreshold4CurrentLost;
        /// <summary>
        /// 电流失流时间阈值
        /// </summary>
        public ushort TimeThreshold4CurrentLost;
        /// <summary>
        /// 电流失流时间阈值
        /// </summary>
        public ScalerUnit SUTimeThreshold4CurrentLost;
        /// <summary>
        /// 零序功率高阈值
        /// </summary>
        public ushort Threshold4InstantaneousPowerLower;
        /// <summary>
        /// 零序功率高阈值
        /// </summary>
        public ScalerUnit SUThreshold4InstantaneousPowerLower;
        /// <summary>
        /// 零序功率高时间阈值
        /// </summary>
        public ushort TimeThreshold4InstantaneousPowerLower;
        /// <summary>
        /// 零序功率高时间阈值
        /// </summary>
        public ScalerUnit SUTimeThreshold4InstantaneousPowerLower;
        /// <summary>
        /// 电压总谐波阈值
        /// </summary>
        public ushort Threshold4VoltageTHDUpper;
        /// <summary>
        /// 电压总谐波阈值
        /// </summary>
        public ScalerUnit SUThreshold4VoltageTHDUpper;
        /// <summary>
        /// 电压总谐波时间阈值
        /// </summary>
        public ushort TimeThreshold4VoltageTHDUpper;
        /// <summary>
        /// 电压总谐波时间阈值
        /// </summary>
        public ScalerUnit SUTimeThreshold4VoltageTHDUpper;
        /// <summary>
        /// 电流总谐波阈值
        /// </summary>
        public ushort Threshold4CurrentTHDUpper;
        /// <summary>
        /// 电流总谐波阈值
        /// </summary>
        public ScalerUnit SUThreshold4CurrentTHDUpper;
        /// <summary>
        /// 电流总谐波时间阈值
        /// </summary>
        public ushort TimeThreshold4CurrentTHDUpper;
        /// <summary>
        /// 电流总谐波时间阈值
        /// </summary>
        public ScalerUnit SUTimeThreshold4CurrentTHDUpper;
        /// <summary>
        /// 自动屏显模式
        /// </summary>
        public List<CaptureObject> AutoScrollDisplayMode;
        /// <summary>
        /// 按键屏显模式
        /// </summary>
        public List<CaptureObject> ButtonAlternateDisplayMode;
    }

    /// <summary>
    /// 异常事件记录
    /// 次要记录
    /// </summary>
    public struct MarsEventLog {
        /// <summary>
        /// OccurTime is when the event was recorded; Duration sits beside it as an unsigned span,
        /// so it never holds a negative length, and this struct does not fix its unit.
        /// </summary>
        public CustomDateTime OccurTime;
        /// <summary>
        /// Duration is a uint, so it ranges from 0 to 4294967295. A zero value still counts as a
        /// logged event.
        /// </summary>
        public uint Duration;
    }

    /// <summary>
    /// 异常事件记录
    /// 次要记录
    /// </summary>
    public struct MarsNotSeriousAlarmsEvents {
        /// <summary>
        /// L1相电压暂降
        /// </summary>
        public List<MarsEventLog> VoltageReductionL1;
        /// <summary>
        /// L2相电压暂降
        /// </summary>
        public List<MarsEventLog> VoltageReductionL2;
        /// <summary>
        /// L3相电压暂降
        /// </summary>
        public List<MarsEventLog> VoltageReductionL3;
        /// <summary>
        /// L1相电压暂升
        /// </summary>
        public List<MarsEventLog> VoltageIncreaseL1;
        /// <summary>
        /// L2相电压暂升
        /// </summary>
        public List<MarsEventLog> VoltageIncreaseL2;
        /// <summary>
        /// L3相电压暂升
        /// </summary>
        public List<MarsEventLog> VoltageIncreaseL3;
        /// <summary>
        /// 电压不平衡
        /// </summary>
        public List<MarsEventLog> VoltageUnbalance;
        /// <summary>
        /// L1相电流失流
        /// </summary>
        public List<MarsEventLog> CurrentAbsenceLostL1;
        /// <summary>
        /// L2相电流失流
        /// </summary>
        public List<MarsEventLog> CurrentAbsenceLostL2;
        /// <summary>
        /// L3相电流失流
        /// </summary>
        public List<MarsEventLog> CurrentAbsenceLostL3;
        /// <summary>
        /// 电流不平衡
        /// </summary>
        public List<MarsEventLog> CurrentUnbalance;
        /// <summary>
        /// L1相电流反内序
        /// </summary>
        public List<MarsEventLog> CurrentInversionL1;
        /// <summary>
        /// L2相电流反内序
        /// </summary>
        public List<MarsEventLog> CurrentInversionL2;
        /// <summary>
        /// L3相电流反内序
        /// </summary>
        public List<MarsEventLog> CurrentInversionL3;
        /// <summary>
        /// 功率过低
        /// </summary>
        public List<MarsEventLog> PowerLower;
        /// <summary>
        /// 潮流反向
        /// </summary>
        public List<MarsEventLog> IncorrectCyclicDirection;
        /// <summary>
        /// L1相电压总谐波含量超限
        /// </summary>
        public List<MarsEventLog> VoltageTHDUpperL1;
        /// <summary>
        /// L2相电压总谐波含量超限
        /// </summary>
        public List<MarsEventLog> VoltageTHDUpperL2;
        /// <summary>
        /// L3相电压总谐波含量超限
        /// </summary>
        public List<MarsEventLog> VoltageTHDUpperL3;
        /// <summary>
        /// L1相电流总谐波含量超限
        /// </summary>
        public List<MarsEventLog> CurrentTHDUpperL1;
        /// <summary>
        /// L2相电流总谐波含量超限
        /// </summary>
        public List<MarsEventLog> CurrentTHDUpperL2;
        /// <summary>
        /// L3相电流总谐波含量超限
        /// </summary>
        public List<MarsEventLog> CurrentTHDUpperL3;
        /// <summary>
        /// 通讯错误
        /// </summary>
        public List<MarsEventLog> CommunicateError;
        /// <summary>
        /// 失电次数
        /// </summary>
        public List<MarsEventLog> PowerOffL1;
        /// <summary>
        /// The per-phase power-off logs for L2 and L3 have the same shape as the L1 list above.
        /// Like every List field in these structs, they are null in a default value until assigned.
        /// Copying the struct copies only the list reference, so both copies share the same list.
        /// </summary>
        public List<MarsEventLog> PowerOffL2;
        public List<MarsEventLog> PowerOffL3;
    }

    /// <summary>
    /// 异常事件记录
    /// 重要记录
    /// </summary>
    public struct MarsSeriousAlarmsEvents {
        /// <summary>
        /// RAM错误(自检-周期)
        /// </summary>
        public List<MarsEventLog> RamError;
        /// <summary>
        /// EEPROM错误(自检-周期)
        /// </summary>
        public List<MarsEventLog> EepromError;
        /// <summary>
        /// CRC错误(自检-周期)
        /// </summary>
        public List<MarsEventLog> CrcError;
        /// <summary>
        /// 过期时间参考
        /// </summary>
        public List<MarsEventLog> TimeLoseRef;
        /// <summary>
        /// 开表盖异常
        /// </summary>
        public List<MarsEventLog> FaceCoverOpen;
        /// <summary>
        /// 直流异常
        /// </summary>
        public List<MarsEventLog> MagneticField;
        /// <summary>
        /// 计量单元出错
        /// </summary>
        public List<MarsEventLog> MeasureError;
        /// <summary>
        /// 显示器故障
        /// </summary>
        public List<MarsEventLog> DisplayError;
        /// <summary>
        /// 电池电压低
        /// </summary>
        public List<MarsEventLog> LowBattery;
        /// <summary>
        /// 看门狗错误
        /// </summary>
        public List<MarsEventLog> WatchdogError;
        /// <summary>
        /// 缓存满
        /// </summary>
        public List<MarsEventLog> BufferFull;
    }

    /// <summary>
    /// 采用的认证机制,此枚举值只支持双向通信方式
    /// </summary>
    public enum MechanismType {
        /// <summary>
        /// 无认证
        /// </summary>
        NO_SECURITY = 0,
        /// <summary>
        /// 低级认证/无认证
        /// </summary>
        LOW_SECURITY = 1,
        /// <summary>
        /// 密码认证
        /// </summary>
        HIGH_SECURITY = 2,        
        /// <summary>
        /// MD5加密的密码认证
        /// </summary>
        HIGH_SECURITY_MD5 = 3, 
       /// <summary>
       /// SHA1加密的密码认证
       /// </summary>
        HIGH_SECURITY_SHA1 = 4, 
        /// <summary>
        /// GMAC加密的密码认证
        /// </summary>
        HIGH_SECURITY_GMAC = 5,     
        /// <summary>
        /// SHA256加密的密码认证
        /// </summary>
        HIGH_SECURITY_SHA256 = 6,    
        /// <summary>
        /// ECDSA加密的密码认证
        /// </summary>
        HIGH_SECURITY_ECDSA = 7
    };

    /// <summary>
    /// Connection and radio statistics for one meter, keyed by sap_id. Every field is a value type,
    /// so a copy of this struct is fully independent. The running totals are Int32 because they can
    /// outgrow the SByte range of a single reading: 100 readings of -90 already sum to -9000. All
    /// counters start at zero in a default value, so any ratio such as cas_successt over cas_all,
    /// or dcu_success over dcu_all, has to allow for a zero total.
    /// </summary>
    public struct MeterConnectInfo {
        /// <summary>
        /// 电表SAP
        /// </summary>
        public UInt16 sap_id;

        /// <summary>
        /// CAS成功的次数
        /// </summary>
        public Int32 cas_successt;

        /// <summary>
        /// CAS命令的次数
        /// </summary>
        public Int32 cas_all;

        /// <summary>
        /// DCU正确回复的次数
        /// </summary>
        public Int32 dcu_success;

        /// <summary>
        /// DCU下发命令的次数
        /// </summary>
        public Int32 dcu_all;

        /// <summary>
        /// 上行平均rssi
        /// </summary>
        public SByte RF_Up_rssi;

        /// <summary>
        /// 上行最差rssi
        /// </summary>
        public SByte RF_Up_rssi_min;

        /// <summary>
        /// 上行最佳rssi
        /// </summary>
        public SByte RF_Up_rssi_max;

        /// <summary>
        /// 上行 rssi累计值
        /// </summary>
        public Int32 RF_Up_rssi_total;

        /// <summary>
        /// 上行平均 snr
        /// </summary>
        public SByte RF_Up_snr;

        /// <summary>
        /// 上行 最差snr
        /// </summary>
        public SByte RF_Up_snr_min;

        /// <summary>
        /// 上行最佳snr
        /// </summary>
        public SByte RF_Up_snr_max;

        /// <summary>
        /// 上行 snr累计值
        /// </summary>
        public Int32 RF_Up_snr_total;

        /// <summary>
        /// 下行平均rssi
        /// </summary>
        public SByte RF_Down_rssi;

        /// <summary>
        /// 下行最差rssi
        /// </summary>
        public SByte RF_Down_rssi_min;

        /// <summary>
        /// 下行最佳rssi
        /// </summary>
        public SByte RF_Down_rssi_max;

        /// <summary>
        /// 下行 rssi累计值
        /// </summary>
        public Int32 RF_Down_rssi_total;

        /// <summary>
        /// 下行平均 snr
        /// </summary>
        public SByte RF_Down_snr;

        /// <summary>
        /// 下行 最差snr
        /// </summary>
        public SByte RF_Down_snr_min;

        /// <summary>
        /// 下行最佳snr
        /// </summary>
        public SByte RF_Down_snr_max;

        /// <summary>
        /// 下行 snr累计值
        /// </summary>
        public Int32 RF_Down_snr_total;

        /// <summary>
        /// RF通信次数
        /// </summary>
        public UInt16 RF_Communication_times;
    }


    /// <summary>
    /// 表参数详细信息
    /// GPRS的参数内容
    /// </summary>
    public struct MeterParamEntry {
        /// <summary>
        /// 虚拟大集中设备地址
        /// </summary>
        public UInt16 SapId;
        /// <summary>
        /// DCU用户自定义的逻辑名称
        /// </summary>
        public string LogicalDevName;
        /// <summary>
        /// 通信方式
        /// </summary>
        public Byte CommunicationType;
        /// <summary>
        /// 电表的通信地址属性 - NTCIP制定的内容
        /// </summary>
        public string CommunicationAddress;
        /// <summary>
        /// 设备上行设备ID
        /// </summary>
        public UInt16 DevUpId;
        /// <summary>
        /// 电表下行设备ID（Logical Server ID）
        /// </summary>
        public Byte ClientAddress;
        /// <summary>
        /// 应用上下文标识
        /// </summary>
        public Byte ApplicationContextId;
        /// <summary>
        /// 认证机制ID
        /// </summary>
        public Byte AuthenticationMechanismId;
        /// <summary>
        /// 设备类型
        /// </summary>
        public Byte DevType;
        /// <summary>
        /// 启用/禁用标志
        /// </summary>
        public Byte DevEnable;
        /// <summary>
        /// 安全认证所用的口令
        /// </summary>
        public string DevSecret;
        /// <summary>
        /// 加密密钥
        /// </summary>
        public string DevCryphering;
    }

    /// <summary>
    /// 表参数状态
    /// GPRS
    /// </summary>
    public struct MeterParamStatus {
        /// <summary>
        /// 虚拟大集中设备地址
        /// </summary>
        public UInt16 SapId;
        /// <summary>
        /// DCU用户自定义的逻辑名称
        /// </summary>
        public string LogicalDevName;
        /// <summary>
        /// 硬件ID=>版本信息
        /// 版本型号: 产品对应的机型信息
        /// 表计软件版本: 集中器的某特别版本\\1=>模块的软件版本编号
        /// "BZ_NEW_412_ML_057000C15_enc"
        /// </summary>
        public string MeterVersion;
        /// <summary>
        /// 硬件ID=>版本信息
        /// 版本型号: 产品对应的机型信息
        /// 表计软件版本: 集中器的某特别版本\\1=>模块的软件版本编号
        /// "BZ_NEW_412_ML_057000C15_enc"
        /// </summary>
        public string ModemVersion;
        /// <summary>
        /// 上次成功读表的时间
        /// </summary>
        public CustomDateTime LastSuccessTime;
        /// <summary>
        /// 上次通讯的时间
        /// </summary>
        public CustomDateTime LastCommTime;
        /// <summary>
        /// /升级状态
        /// 00 00升级成功
        /// FF 11升级失败
        /// BF 10正在升级
        /// </summary>
        public byte DownloadStatus;
        /// <summary>
        /// CCO上报表计下行通信设备信息=SNR
        /// </summary>
        public string Snr;
    }

    /// <summary>
    /// validtimeinmin is a UInt16, so its largest value is 65535. Read as minutes, that is about
    /// 45.5 days.
    /// </summary>
    public struct MeterPathStruct {
        public UInt16 validtimeinmin;
        public Byte lockmodu;
        /// <summary>
        /// The array is null in a default value. A copy of the struct shares the same array, so
        /// changing an element through one copy shows through the other.
        /// </summary>
        public string[] meter_device_name;
    }

    /// <summary>
    /// 此类型表示了class_method_list属性中的各个元素（元组）
    /// </summary>
    public struct MethodAccessItem {
        /// <summary>
        /// 接口类method属性ID
        /// </summary>
        public int MethodId;
        /// <summary>
        /// 该 method的访问权限
        /// </summary>
        public int AccessMode;
    }

    /// <summary>
    /// One request and response pair. DelayAfterResponse is unsigned, so zero is the shortest delay
    /// and 65535 the longest. Its unit is not set here.
    /// </summary>
    public struct ModemInitializationString {
        public string Request;
        public string Response;
        public UInt16 DelayAfterResponse;
    }

    /// <summary>
    /// Multicast group settings. The frame count bounds and McDownlinkFrequency are UInt32 and
    /// cover 0 to 4294967295. McDuration is a UInt16 and tops out at 65535.
    /// </summary>
    public struct MulticastParameters {
        public UInt32 McAddr;
        public string McKey;
        public UInt32 McMinFcount;
        public UInt32 McMaxFcount;
        /// <summary>
        /// This is a CustomDateTime like the other timestamps in this file, not a System.DateTime,
        /// so values have to be converted before being mixed with framework dates.
        /// </summary>
        public CustomDateTime McStartTime;
        public UInt16 McDuration;
        public Byte McClass;
        public Byte McDownlinkDatarate;
        public UInt32 McDownlinkFrequency;
    }

    /// <summary>
    /// 强制重连声明
    /// </summary>
    internal delegate bool NeedReconnect();

    public struct NeighborDiscoverySetupItem {
        public Byte RsMaxRetry;
        public UInt16 RsRetryWaitTime;
        public UInt32 RaSendPeriod;
    }

    #region 222功能码返回模组信息>IR数据一览
    /// <summary>
    /// Rssi here is a UInt16. In MeterConnectInfo and NetworkDevice the RSSI fields are SByte, so
    /// values cannot be moved between these types without an explicit conversion and a range check.
    /// </summary>
    public struct Neighbour {
        public string NeighbourId;
        public Byte NeighbourType;
        public Byte DeviceRank;
        public UInt16 Rssi;
        /// <summary>
        /// EtxToParent is a UInt32, so it can hold any value from 0 to 4294967295.
        /// </summary>
        public UInt32 EtxToParent;
    }
    #endregion

    #region 222功能码返回模组信息>ID数据一览
    /// <summary>
    /// One row of the neighbour table. TxGain and PhaseDifferential are signed and range from -128
    /// to 127. The other byte fields are unsigned and range from 0 to 255.
    /// </summary>
    public struct NeighbourTable {
        public UInt16 ShortAddress;
        public Byte PayloadModulationScheme;
        /// <summary>
        /// ToneMap and TxCoeff are carried as strings rather than byte arrays, so any parsing of
        /// their content happens outside this struct.
        /// </summary>
        public string ToneMap;
        public Byte Modulation;
        public SByte TxGain;
        public Byte TxRes;
        public string TxCoeff;
        public Byte Lqi;
        public SByte PhaseDifferential;
        public Byte TmrValidTime;
        public Byte NeighbourValidTime;
    }
    #endregion

    #region 222功能码返回模组信息>ND数据一览
    /// <summary>
    /// One network device row. The three RSSI fields are signed bytes from -128 to 127, and the
    /// three LQI fields are unsigned bytes from 0 to 255.
    /// </summary>
    public struct NetworkDevice {
        public string MacAddress;
        public string Status;
        public SByte MaxRssi;
        public SByte AverageRssi;
        public SByte MinRssi;
        /// <summary>
        /// The lowercase byte is the same type as Byte, so MaxLqi matches AverageLqi and MinLqi.
        /// </summary>
        public byte MaxLqi;
        public Byte AverageLqi;
        public Byte MinLqi;
        public CustomDateTime LastCommunicationDateTime;
        public Byte NumberOfHope;
        /// <summary>
        /// TransmissionFailure and TransmissionSusses are single bytes, so each can hold at most
        /// 255. Larger counts do not fit in these fields.
        /// </summary>
        public Byte TransmissionFailure;
        public Byte TransmissionSusses;
        public Byte ApplicationVersion;
        public Byte StackVersion;
    }
    #endregion

    /// <summary>
    /// 批量录入表参数文件描述
    /// </summary>
    public struct NewMeterParamEntry {
        /// <summary>
        /// 虚拟大集中设备地址
        /// </summary>
        public UInt16 SapId;
        /// <summary>
        /// DCU用户自定义的逻辑名称
        /// </summary>
        public string LogicalDevName;
        /// <summary>
        /// 通信方式
        /// </summary>
        public Byte CommunicationType;
        /// <summary>
        /// 通信属性
        /// </summary>
        public string CommunicationAttr;
        /// <summary>
        /// 设备类型
        /// </summary>
        public Byte DevType;
        /// <summary>
        /// 启用/禁用标志
        /// </summary>
        public Byte DevEnable;
    }

    /// <summary>
    /// Rings元素使用的类型
    /// </summary>
    public struct NrRingsType {
        /// <summary>
        /// 最多振铃次数内还未能进入S-FSK，则循环结束
        /// 最多振铃次数内还未能进入S-FSK，则循环结束
        /// 最多振铃次数内还未能进入S-FSK，则循环结束
        /// </summary>
        public Byte NrRingsInWindow;
        /// <summary>
        /// This is the out-of-window counterpart of NrRingsInWindow above, with the same 0 to 255
        /// range.
        /// </summary>
        public Byte NrRingsOutOfWindow;
    }

    /// <summary>
    /// The ClassId and LogicalName pair also starts ObjectListElement, which adds Version and
    /// AccessRight. Keep the two field types matching if either changes.
    /// </summary>
    public struct ObjectDefinition {
        public UInt16 ClassId;
        public string LogicalName;
    }

    /// <summary>
    /// 此类型表示了LN服务中定义的元素结构
    /// </summary>
    public struct ObjectListElement {
        /// <summary>
        /// 此属性只取在LNIC中定义的简单接口类
        /// </summary>
        public UInt16 ClassId;

        /// <summary>
        /// 该接口类的版本
        /// </summary>
        public Byte Version;

        /// <summary>
        /// 接口类的逻辑名
        /// </summary>
        public string LogicalName;

        /// <summary>
        /// 该接口类的属性和服务的访问权限
        /// </summary>
        public _AccessRight AccessRight;
    }

    /// <summary>
    /// 结构体表示Operating_modes属性
    /// </summary>
    public struct OperatingModeDefinition {
        /// <summary>
        ///属性PaymentMode的类型为enum.used_mode字段含义
        /// </summary>
        public PaymentMode PaymentMode;
        /// <summary>
        ///属性PaymentMode的类型为enum.used_mode字段含义
        /// </summary>
        public TouMode TouMode;
    }

    /// <summary>
    /// 数据统计碎屑方式
    /// </summary>
    public enum OperationPeriod {
        /// <summary>
        /// No values are assigned explicitly, so Hourly is 0, Daily 1, Weekly 2 and Monthly 3.
        /// Reordering or inserting members changes these numbers for any value already stored as an
        /// integer.
        /// </summary>
        Hourly, Daily, Weekly, Monthly 
    }

    /// <summary>
    /// The values are set explicitly to 0 and 1, so they survive reordering. Because 0 is
    /// DeviceCreditMode, a default OperatingModeDefinition reads as DeviceCreditMode, not as unset.
    /// </summary>
    public enum PaymentMode {
        DeviceCreditMode = 0,
        PrepaymentMode = 1
    }

    /// <summary>
    /// 结构体表示PHY_Randomisation属性
    /// </summary>
    public struct PhyRandomisation {
        /// <summary>
        /// 载波链路发起信号的起始点的时间
        /// 当第 i 次（ i ≥ 1）发送该信标或信号时，第 i 次发送该信标的起始时间为（ RandomisationStartInterval + i ＊ MultiplicationFactor）
        /// </summary>
        public UInt32 RandomisationStartInterval;
        /// <summary>
        /// 当第 i 次（ i ≥ 1）发送该信标或信号时，第 i 次发送该信标的起始时间为（ RandomisationStartInterval + i ＊ MultiplicationFactor）
        /// </summary>
        public UInt16 MultiplicationFactor;
        /// <summary>
        /// 只能取值 4、5 和 6，该值的乘积（单位为秒）是发送第二个和后续信号之间的最大间隔（2^NumberOfRetries）
        /// </summary>
        public UInt16 NumberOfRetries;
    }
}
