/*
 * Holds a meter's basic status readings as display strings and fetches them over DLMS, either
 * object by object for each meter type or all at once as a list. Read branches on Global.metertype
 * and the single-phase flag meter.issp, calls Global.GetOBISValue for each object and stores the
 * text in string fields that start as "--"; Amber meters instead delegate to sub-objects built in
 * the constructor. ReadWithList fills dataItemList from the DataItem pairs declared below, reads
 * it in one service call and turns each value and scaler-unit pair into a Result string.
 * CopyFromHHU and CopyToHHU move the fields, the DataItem results and basicStatusList to and from
 * a MeterBasicStatusData record.
 */
using System;
using System.Collections.Generic;
using PublicClass;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.VO;
#region summary
/// <summary>
/// 基本数据
/// </summary>
#endregion
namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Every reading is kept as a string, so a value that was never read for the current meter type
    /// keeps its "--" default, and that "--" is also what CopyToHHU writes into the record for it.
    /// </summary>
    public class MeterBasicStatus : BaseClass, IBasicStatus, ClassInterface
    {
        #region var
        /// <summary>
        /// Set only by the one-argument constructor. Read dereferences it without a check (issp,
        /// meterbasicstatus, meterparam), so Read needs an instance built with a meter.
        /// ShowStatusText, FillReadList and ParseBasicStatusScaleUnit do check it for null.
        /// </summary>
        private MeterClass meter;
        //仪表信息
        private MeterInfoClass meterInfo;
        // MBus信息
        private MBusInfoClass mbusInfo;
        // Other Info
        private OtherInfoClass otherInfo;
        /// <summary>
        /// Created only for Amber and Opal meters. Read uses it in the Amber branch, and
        /// ReadRegisterInfo and ReadEnergyInfo call it; for any other type it stays null and those
        /// calls do nothing.
        /// </summary>
        private RegisterInfoClass registerinfo;
        // Demand Info
        private DemandInfoClass demandinfo;
        // MDemand Info
        private DemandMaxInfoClass demandmaxinfo;
        // Config Object
        private ConfigObjClass configObj;
        // Gprs Netin
        private GprsNetInfoClass gprsNetInfoObj;
        // 瞬时有功功率 instantaneousActivePower
        private String instantaneousActivePower = "--";
        // 视在功率 apparentPower
        private String apparentPower = "--";
        // 正相有功功率 plusActivePower
        private String plusActivePower = "--";
        // 正相无功功率 plusReactivePower
        private String plusReactivePower = "--";
        // 当前组合有功电能1 cumulativeEnergyWA
        private String cumulativeEnergyT1 = "--";
        /// <summary>
        /// Tariff slots 2 to 4 of the active energy total. Like T1, they are filled only by the
        /// India Diamond branch of Read, and neither CopyFromHHU nor CopyToHHU carries them, so
        /// they never travel through the record.
        /// </summary>
        private String cumulativeEnergyT2 = "--";
        private String cumulativeEnergyT3 = "--";
        private String cumulativeEnergyT4 = "--";
        /// <summary>
        /// Reactive energy total and its four tariff slots, filled only by the India Diamond branch
        /// of Read from the reactive energy objects with tariff index 0 to 4.
        /// </summary>
        private String cumulativeReaEnergy = "--";
        private String cumulativeReaEnergyT1 = "--";
        private String cumulativeReaEnergyT2 = "--";
        private String cumulativeReaEnergyT3 = "--";
        private String cumulativeReaEnergyT4 = "--";
        //当前正相最大需量 plusActiveMaximumDemand
        private String plusActiveMaximumDemand = "--";
        //当前正向视在最大需量 plusApparentMaximumDemand
        private String plusApparentMaximumDemand = "--";
        //A
        private String activeEnergy = "--";
        //+A
        private String importActiveEnergy = "--";
        //-A
        private String exportActiveEnergy = "--";
        //+R
        private String importReactiveEnergy = "--";
        //-R
        private String exportReactiveEnergy = "--";
        // 中性线电流 currentNPhase
        private String currentNPhase = "--";
        //电流
        private String _IA = "--";
        /// <summary>
        /// Phase B and C currents. The Sapphire, TuNa and Shark paths read them only when
        /// meter.issp is false, so on a single-phase meter they keep "--"; the India path reads all
        /// three phases without a check.
        /// </summary>
        private String _IB = "--";
        private String _IC = "--";
        //电压
        private String _VA = "--";
        /// <summary>
        /// Phase B and C voltages follow the same rule as the currents: skipped for single-phase
        /// meters except on the India path.
        /// </summary>
        private String _VB = "--";
        private String _VC = "--";
        //正向有功功率
        private String _P_FA = "--";
        /// <summary>
        /// Forward active power per phase. The Sapphire/TuNa path reads phases A to C whatever issp
        /// is, while the Shark path reads them only for three-phase meters.
        /// </summary>
        private String _P_FB = "--";
        private String _P_FC = "--";
        /// <summary>
        /// Forward active power total, read on every path that reads power, single-phase or not.
        /// </summary>
        private String _P_FT = "--";
        //反向有功功率
        private String _P_RA = "--";
        /// <summary>
        /// Reverse active power. Read fills these only for three-phase TuNa meters and in
        /// ReadSharkMeterBasicStatus; for Sapphire Diamond they come from the list items in
        /// CopyToHHU.
        /// </summary>
        private String _P_RB = "--";
        private String _P_RC = "--";
        private String _P_RT = "--";
        //正相无功功率
        private String _Q_FA = "--";
        /// <summary>
        /// Forward reactive power for phases B and C, read like the forward active power.
        /// </summary>
        private String _Q_FB = "--";
        private String _Q_FC = "--";
        private String _Q_FT = "--";
        //负相无功功率
        private String _Q_RA = "--";
        /// <summary>
        /// Reverse reactive power for phases B and C, filled by the same paths as reverse active
        /// power.
        /// </summary>
        private String _Q_RB = "--";
        private String _Q_RC = "--";
        private String _Q_RT = "--";
        //正相视在功率
        private String _S_FA = "--";
        /// <summary>
        /// Forward apparent power per phase, read only for three-phase meters on both the
        /// Sapphire/TuNa and Shark paths; the total is read in every case.
        /// </summary>
        private String _S_FB = "--";
        private String _S_FC = "--";
        private String _S_FT = "--";
        //反向视在功率
        private String _S_RA = "--";
        /// <summary>
        /// Reverse apparent power. Among the Read paths only the Shark one reads it; otherwise it
        /// is set from the HHU record or from the list items for Sapphire Diamond.
        /// </summary>
        private String _S_RB = "--";
        private String _S_RC = "--";
        private String _S_RT = "--";
        //功率因数
        private String _Pf_A = "--";
        /// <summary>
        /// Power factor for phases B and C, skipped for single-phase meters except on the India
        /// path.
        /// </summary>
        private String _Pf_B = "--";
        private String _Pf_C = "--";
        /// <summary>
        /// Total power factor, protected like _Freq so derived readers can set it. It is read only
        /// for three-phase meters, except on the India path, which reads it unconditionally.
        /// </summary>
        protected String _Pf_T = "--";
        //频率
        protected String _Freq = "--";
        //计费日期
        private String _billdate = "--";
        //计费次数
        private String _billcnt = "--";
        /// <summary>
        /// Read only on the India path, from an object read with class argument "1"; on other types
        /// it stays "--" unless the HHU record supplies it.
        /// </summary>
        private String _tprcnt = "--";
        //编程次数
        private String _pgcnt = "--";
        //失电次数
        private String _pwfailcnt = "--";
        //失电持续时间
        private String _pwfaildur = "--";
        //正向有功电能
        private String _kwh = "--";
        //正向无功电能
        private String _kvarh_Lag = "--";
        //反向无功电能
        private String _kvarh_Lead = "--";
        //视在电能
        private String _kVAh = "--";
        // 反向停电基本次数
        private String _EnergyReverseCount = "--";
        // 停电基本次数
        private String _PowerFailCount = "--";
        // 当前电价类16
        private String _CurrentEnergyTariff = "--";
        // 当前电价类17
        private String _CurrentDemandTariff = "--";
        // 实时量通道工作状态
        private String measureChnlStatus = "--";

        /// <summary>
        /// The DataItem arguments are name, OBIS string, class id, attribute and register type, in
        /// the order LoadMeterBasicStatusList uses. This item is read in the list request but has
        /// no scaler-unit partner, so ParseBasicStatusScaleUnit never sets its Result.
        /// </summary>
        public DataItem meterDateTime = new DataItem(Const.S_MeterDateTime, "0000010000FF", (byte)8, (byte)2, RegisterType.Undefined);
        /// <summary>
        /// Energy and demand tariff items use class id 1 and attribute 2 with no scaler-unit pair;
        /// the Sapphire Diamond branches of the HHU copies exchange their Result with the
        /// CurrentEnergyTariff and CurrentDemandTariff strings.
        /// </summary>
        public DataItem currentEnergyTariff = new DataItem("Currently energy tariff", "0000600E00FF", (byte)1, (byte)2, RegisterType.Undefined);
        public DataItem currentDemandTariff = new DataItem("Currently demand tariff", "0000600E01FF", (byte)1, (byte)2, RegisterType.Undefined);
        /// <summary>
        /// Counterpart of the EnergyReverseCount string for the list read; CopyFromHHU and
        /// CopyToHHU move its Result for Sapphire Diamond only.
        /// </summary>
        public DataItem energyReverseCount = new DataItem("Number of energy reverse", "01005E622BFF", (byte)1, (byte)2, RegisterType.Undefined);
        /// <summary>
        /// Counterpart of the PowerFailCount string for the list read, copied the same way as
        /// energyReverseCount.
        /// </summary>
        public DataItem powerFailCount = new DataItem("Number of power failures", "0000600715FF", (byte)1, (byte)2, RegisterType.Undefined);

        /// <summary>
        /// The three per-phase power failure counters are added to every list read, but nothing
        /// here copies them into a string field or into the HHU record.
        /// </summary>
        public DataItem powerFailuresL1Count = new DataItem("Number of power failures in L1 phases", "0000600716FF", (byte)1, (byte)2, RegisterType.Undefined);
        public DataItem powerFailuresL2Count = new DataItem("Number of power failures in L2 phases", "0000600717FF", (byte)1, (byte)2, RegisterType.Undefined);
        public DataItem powerFailuresL3Count = new DataItem("Number of power failures in L3 phases", "0000600718FF", (byte)1, (byte)2, RegisterType.Undefined);
        /// <summary>
        /// List-read counterpart of the MeasureChnlStatus string.
        /// </summary>
        public DataItem measureChnlStatusList = new DataItem("Measure channel status", "01005E621CFF", (byte)1, (byte)2, RegisterType.Undefined);
        //  itembasicstatus
        public DataItem activeEnergyForList = new DataItem("A", "01000F0800FF", (byte)3, (byte)2, RegisterType.Undefined);
        /// <summary>
        /// Scaler-unit partner of activeEnergyForList. Keeping the same OBIS string as the value
        /// item matters: a different one would pair a value with some other object's scaler.
        /// </summary>
        public DataItem activeEnergyScaleUnit = new DataItem("A-ScaleUnit", "01000F0800FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem importActiveEnergyForList = new DataItem("+A", "0100010800FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem importActiveEnergyScaleUnit = new DataItem("+A-ScaleUnit", "0100010800FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem exportActiveEnergyForList = new DataItem("-A", "0100020800FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem exportActiveEnergyScaleUnit = new DataItem("-A-ScaleUnit", "0100020800FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem importReactiveEnergyForList = new DataItem("+R", "0100030800FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem importReactiveEnergyScaleUnit = new DataItem("+R-ScaleUnit", "0100030800FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem exportReactiveEnergyForList = new DataItem("-R", "0100040800FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem exportReactiveEnergyScaleUnit = new DataItem("-R-ScaleUnit", "0100040800FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Frequency pair, named from Const.S_Frequency; parsed for both single-phase and
        /// three-phase meters.
        /// </summary>
        public DataItem fRequency = new DataItem(Const.S_Frequency, "01000E0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem fRequencyScaleUnit = new DataItem(Const.S_Frequency + "ScaleUnit", "01000E0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Per-phase items for L2 and L3, and every per-phase P, Q and S item including L1, are
        /// only added to the list for three-phase meters; single-phase meters read just the totals
        /// and the L1 voltage, current and power factor.
        /// </summary>
        public DataItem PlusP_L1 = new DataItem("+P-L1", "0100150700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusP_L1ScaleUnit = new DataItem("+P-L1 ScaleUnit", "0100150700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem PlusP_L2 = new DataItem("+P-L2", "0100290700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusP_L2ScaleUnit = new DataItem("+P-L2 ScaleUnit", "0100290700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem PlusP_L3 = new DataItem("+P-L3", "01003D0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusP_L3ScaleUnit = new DataItem("+P-L3 ScaleUnit", "01003D0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Forward active power total pair, always part of the list read. CopyFromHHU and CopyToHHU
        /// map its Result to _P_FT for Sapphire Diamond.
        /// </summary>
        public DataItem PlusP_Total = new DataItem("+P-Total", "0100010700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusP_TotalScaleUnit = new DataItem("P-Total ScaleUnit", "0100010700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Reverse active power items, mapped to the _P_R fields by the Sapphire Diamond copies.
        /// </summary>
        public DataItem NegtiveP_L1 = new DataItem("-P-L1", "0100160700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveP_L1ScaleUnit = new DataItem("-P-L1 ScaleUnit", "0100160700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem NegtiveP_L2 = new DataItem("-P-L2", "01002A0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveP_L2ScaleUnit = new DataItem("-P-L2 ScaleUnit", "01002A0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem NegtiveP_L3 = new DataItem("-P-L3", "01003E0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveP_L3ScaleUnit = new DataItem("-P-L3 ScaleUnit", "01003E0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem NegtiveP_Total = new DataItem("-P-Total", "0100020700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveP_TotalScaleUnit = new DataItem("-P-Total ScaleUnit", "0100020700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Forward reactive power items, mapped to the _Q_F fields.
        /// </summary>
        public DataItem PlusQ_L1 = new DataItem("+Q-L1", "0100170700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusQ_L1ScaleUnit = new DataItem("+Q-L1 ScaleUnit", "0100170700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem PlusQ_L2 = new DataItem("+Q-L2", "01002B0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusQ_L2ScaleUnit = new DataItem("+Q-L2 ScaleUnit", "01002B0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem PlusQ_L3 = new DataItem("+Q-L3", "01003F0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusQ_L3ScaleUnit = new DataItem("+Q-L3 ScaleUnit", "01003F0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem PlusQ_Total = new DataItem("+Q-Total", "0100030700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusQ_TotalScaleUnit = new DataItem("+Q-Total ScaleUnit", "0100030700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Reverse reactive power items, mapped to the _Q_R fields.
        /// </summary>
        public DataItem NegtiveQ_L1 = new DataItem("-Q-L1", "0100180700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveQ_L1ScaleUnit = new DataItem("-Q-L1 ScaleUnit", "0100180700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem NegtiveQ_L2 = new DataItem("-Q-L2", "01002C0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveQ_L2ScaleUnit = new DataItem("-Q-L2 ScaleUnit", "01002C0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem NegtiveQ_L3 = new DataItem("-Q-L3", "0100400700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveQ_L3ScaleUnit = new DataItem("-Q-L3 ScaleUnit", "0100400700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem NegtiveQ_Total = new DataItem("-Q-Total", "0100040700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveQ_TotalScaleUnit = new DataItem("-Q-Total ScaleUnit", "0100040700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Forward apparent power items, mapped to the _S_F fields.
        /// </summary>
        public DataItem PlusS_L1 = new DataItem("+S-L1", "01001D0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusS_L1ScaleUnit = new DataItem("+S-L1 ScaleUnit", "01001D0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem PlusS_L2 = new DataItem("+S-L2", "0100310700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusS_L2ScaleUnit = new DataItem("+S-L2 ScaleUnit", "0100310700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem PlusS_L3 = new DataItem("+S-L3", "0100450700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusS_L3ScaleUnit = new DataItem("+S-L3 ScaleUnit", "0100450700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem PlusS_Total = new DataItem("+S-Total", "0100090700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem PlusS_TotalScaleUnit = new DataItem("+S-Total ScaleUnit", "0100090700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Reverse apparent power items, mapped to the _S_R fields.
        /// </summary>
        public DataItem NegtiveS_L1 = new DataItem("-S-L1", "01001E0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveS_L1ScaleUnit = new DataItem("-S-L1 ScaleUnit", "01001E0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem NegtiveS_L2 = new DataItem("-S-L2", "0100320700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveS_L2ScaleUnit = new DataItem("-S-L2 ScaleUnit", "0100320700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem NegtiveS_L3 = new DataItem("-S-L3", "0100460700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveS_L3ScaleUnit = new DataItem("-S-L3 ScaleUnit", "0100460700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem NegtiveS_Total = new DataItem("-S-Total", "01000A0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem NegtiveS_TotalScaleUnit = new DataItem("-S-Total ScaleUnit", "01000A0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// U_L1, I_L1 and Pf_L1 are the only per-phase items read for single-phase meters as well.
        /// </summary>
        public DataItem U_L1 = new DataItem("U-L1", "0100200700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem U_L1ScaleUnit = new DataItem("U-L1 ScaleUnit", "0100200700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem U_L2 = new DataItem("U-L2", "0100340700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem U_L2ScaleUnit = new DataItem("U-L2 ScaleUnit", "0100340700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem U_L3 = new DataItem("U-L3", "0100480700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem U_L3ScaleUnit = new DataItem("U-L3 ScaleUnit", "0100480700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Phase currents; L1 maps to _IA, L2 to _IB and L3 to _IC in the HHU copies.
        /// </summary>
        public DataItem I_L1 = new DataItem("I-L1", "01001F0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem I_L1ScaleUnit = new DataItem("I-L1 ScaleUnit", "01001F0700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem I_L2 = new DataItem("I-L2", "0100330700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem I_L2ScaleUnit = new DataItem("I-L2 ScaleUnit", "0100330700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem I_L3 = new DataItem("I-L3", "0100470700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem I_L3ScaleUnit = new DataItem("I-L3 ScaleUnit", "0100470700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Per-phase power factor items; only the L1 pair is read for single-phase meters.
        /// </summary>
        public DataItem Pf_L1 = new DataItem("PF-L1", "0100210700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem Pf_L1ScaleUnit = new DataItem("PF-L1 ScaleUnit", "0100210700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem Pf_L2 = new DataItem("PF-L2", "0100350700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem Pf_L2ScaleUnit = new DataItem("PF-L2 ScaleUnit", "0100350700FF", (byte)3, (byte)3, RegisterType.Undefined);
        public DataItem Pf_L3 = new DataItem("PF-L3", "0100490700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem Pf_L3ScaleUnit = new DataItem("PF-L3 ScaleUnit", "0100490700FF", (byte)3, (byte)3, RegisterType.Undefined);
        /// <summary>
        /// Total power factor pair, read only for three-phase meters, matching how Read treats
        /// _Pf_T.
        /// </summary>
        public DataItem Pf_Total = new DataItem("PF-Total", "01000D0700FF", (byte)3, (byte)2, RegisterType.Undefined);
        public DataItem Pf_TotalScaleUnit = new DataItem("PF-Total ScaleUnit", "01000D0700FF", (byte)3, (byte)3, RegisterType.Undefined);

        /// <summary>
        /// 基本数据项列表
        /// </summary>
        public List<DataItem> dataItemList = new List<DataItem>();
        /// <summary>
        /// Extended list of extra items. LoadMeterBasicStatusList builds it from parameters,
        /// readMeterBasicStatusList reads it item by item, and the HHU copies replace or export it.
        /// It is separate from dataItemList, which FillReadList rebuilds on every ReadWithList.
        /// </summary>
        public List<DataItem> basicStatusList = new List<DataItem>();


        #endregion
        #region prop

        /// <summary>
        /// Null unless the meter type was Amber or Opal when the one-argument constructor ran.
        /// </summary>
        public GprsNetInfoClass GprsNetInfoObj
        {
            get { return gprsNetInfoObj; }
        }

       

        /// <summary>
        /// The only sub-object property with a setter, so callers can swap in their own
        /// ConfigObjClass; like the getters below, it is null for meter types other than Amber and
        /// Opal.
        /// </summary>
        public ConfigObjClass ConfigObj
        {
            get { return configObj; }
            set { configObj = value; }
        }

        /// <summary>
        /// Created for Amber, Opal and Mars meters; null for all other types.
        /// </summary>
        public MeterInfoClass MeterInfo
        {
            get { return meterInfo; }
        }

        /// <summary>
        /// The only sub-object the one-argument constructor creates for every meter type.
        /// </summary>
        public MBusInfoClass MbusInfo
        {
            get { return mbusInfo; }
        }

        /// <summary>
        /// Null unless the meter type was Amber or Opal at construction.
        /// </summary>
        public OtherInfoClass OtherInfo
        {
            get { return otherInfo; }
        }

        /// <summary>
        /// Null unless the meter type was Amber or Opal at construction; SetDemandInfo and
        /// ReadDemandInfo do nothing when it is null.
        /// </summary>
        public DemandInfoClass Demandinfo
        {
            get { return demandinfo; }
        }

        /// <summary>
        /// Null unless the meter type was Amber or Opal at construction.
        /// </summary>
        public DemandMaxInfoClass Demandmaxinfo
        {
            get { return demandmaxinfo; }
        }

        /// <summary>
        /// Null unless the meter type was Amber or Opal at construction.
        /// </summary>
        public RegisterInfoClass RegisterInfo
        {
            get { return registerinfo; }
        }


        /// <summary>
        /// Set only in ReadSharkMeterBasicStatus, and there only when the sixth character of
        /// meter.meterparam.metertype is 'A'. It is not carried to or from the HHU record.
        /// </summary>
        public String InstantaneousActivePower
        {
            get
            {
                return instantaneousActivePower;
            }
            set
            {
                instantaneousActivePower = value;
            }
        }

        /// <summary>
        /// Filled only by the India Diamond branch of Read.
        /// </summary>
        public String ApparentPower
        {
            get
            {
                return apparentPower;
            }
            set
            {
                apparentPower = value;
            }
        }

        /// <summary>
        /// Read by both India paths. For India meters, CopyToHHU also writes it into the record's
        /// phase A active power slot.
        /// </summary>
        public String PlusActivePower
        {
            get
            {
                return plusActivePower;
            }
            set
            {
                plusActivePower = value;
            }
        }

        /// <summary>
        /// Reactive power total for the India paths; CopyToHHU also writes it into the phase A
        /// reactive power slot for India.
        /// </summary>
        public String PlusReactivePower
        {
            get
            {
                return plusReactivePower;
            }
            set
            {
                plusReactivePower = value;
            }
        }

        /// <summary>
        /// Active energy in tariff 1, filled only for India Diamond.
        /// </summary>
        public String CumulativeEnergyT1
        {
            get
            {
                return cumulativeEnergyT1;
            }
            set
            {
                cumulativeEnergyT1 = value;
            }
        }

        public String CumulativeEnergyT2
        {
            get
            {
                return cumulativeEnergyT2;
            }
            set
            {
                cumulativeEnergyT2 = value;
            }
        }

        public String CumulativeEnergyT3
        {
            get
            {
                return cumulativeEnergyT3;
            }
            set
            {
                cumulativeEnergyT3 = value;
            }
        }

        public String CumulativeEnergyT4
        {
            get
            {
                return cumulativeEnergyT4;
            }
            set
            {
                cumulativeEnergyT4 = value;
            }
        }

        public String CumulativeReaEnergy
        {
            get
            {
                return cumulativeReaEnergy;
            }
            set
            {
                cumulativeReaEnergy = value;
            }
        }

        public String CumulativeReaEnergyT1
        {
            get
            {
                return cumulativeReaEnergyT1;
            }
            set
            {
                cumulativeReaEnergyT1 = value;
            }
        }

        public String CumulativeReaEnergyT2
        {
            get
            {
                return cumulativeReaEnergyT2;
            }
            set
            {
                cumulativeReaEnergyT2 = value;
            }
        }

        public String CumulativeReaEnergyT3
        {
            get
            {
                return cumulativeReaEnergyT3;
            }
            set
            {
                cumulativeReaEnergyT3 = value;
            }
        }

        public String CumulativeReaEnergyT4
        {
            get
            {
                return cumulativeReaEnergyT4;
            }
            set
            {
                cumulativeReaEnergyT4 = value;
            }
        }

        /// <summary>
        /// Read from a maximum demand object with class argument "4" instead of the "3" used by the
        /// other power and energy reads; filled for India Diamond only.
        /// </summary>
        public String PlusActiveMaximumDemand
        {
            get
            {
                return plusActiveMaximumDemand;
            }
            set
            {
                plusActiveMaximumDemand = value;
            }
        }

        /// <summary>
        /// Apparent maximum demand, read the same way as PlusActiveMaximumDemand.
        /// </summary>
        public String PlusApparentMaximumDemand
        {
            get
            {
                return plusApparentMaximumDemand;
            }
            set
            {
                plusApparentMaximumDemand = value;
            }
        }

        /// <summary>
        /// Combined active energy, read by the Sapphire/TuNa path and the Shark path; for Sapphire
        /// Diamond it is also exchanged with activeEnergyForList.Result.
        /// </summary>
        public String ActiveEnergy
        {
            get
            {
                return activeEnergy;
            }
            set
            {
                activeEnergy = value;
            }
        }

        /// <summary>
        /// Import and export energies below come from the same paths as ActiveEnergy.
        /// </summary>
        public String ImportActiveEnergy
        {
            get
            {
                return importActiveEnergy;
            }
            set
            {
                importActiveEnergy = value;
            }
        }

        public String ExportActiveEnergy
        {
            get
            {
                return exportActiveEnergy;
            }
            set
            {
                exportActiveEnergy = value;
            }
        }

        public String ImportReactiveEnergy
        {
            get
            {
                return importReactiveEnergy;
            }
            set
            {
                importReactiveEnergy = value;
            }
        }

        public String ExportReactiveEnergy
        {
            get
            {
                return exportReactiveEnergy;
            }
            set
            {
                exportReactiveEnergy = value;
            }
        }

        /// <summary>
        /// Read only for TuNa meters, whether single-phase or not. CopyFromHHU loads it only for
        /// India Ivory, but CopyToHHU always writes it out.
        /// </summary>
        public String CurrentNPhase
        {
            get
            {
                return currentNPhase;
            }
            set
            {
                currentNPhase = value;
            }
        }

        /// <summary>
        /// Plain accessors over the underscore fields; Read writes the fields directly, so going
        /// through a property or a field gives the same result.
        /// </summary>
        public String IA
        {
            get { return _IA; }
            set { _IA = value; }
        }

        public String IB
        {
            get { return _IB; }
            set { _IB = value; }
        }

        public String IC
        {
            get { return _IC; }
            set { _IC = value; }
        }

        public String VA
        {
            get { return _VA; }
            set { _VA = value; }
        }

        public String VB
        {
            get { return _VB; }
            set { _VB = value; }
        }

        public String VC
        {
            get { return _VC; }
            set { _VC = value; }
        }

        public String P_FA
        {
            get { return _P_FA; }
            set { _P_FA = value; }
        }

        public String P_FB
        {
            get { return _P_FB; }
            set { _P_FB = value; }
        }

        public String P_FC
        {
            get { return _P_FC; }
            set { _P_FC = value; }
        }

        public String P_FT
        {
            get { return _P_FT; }
            set { _P_FT = value; }
        }

        public String P_RA
        {
            get { return _P_RA; }
            set { _P_RA = value; }
        }

        public String P_RB
        {
            get { return _P_RB; }
            set { _P_RB = value; }
        }

        public String P_RC
        {
            get { return _P_RC; }
            set { _P_RC = value; }
        }

        public String P_RT
        {
            get { return _P_RT; }
            set { _P_RT = value; }
        }

        public String Q_FA
        {
            get { return _Q_FA; }
            set { _Q_FA = value; }
        }

        public String Q_FB
        {
            get { return _Q_FB; }
            set { _Q_FB = value; }
        }

        public String Q_FC
        {
            get { return _Q_FC; }
            set { _Q_FC = value; }
        }

        public String Q_FT
        {
            get { return _Q_FT; }
            set { _Q_FT = value; }
        }

        public String Q_RA
        {
            get { return _Q_RA; }
            set { _Q_RA = value; }
        }

        public String Q_RB
        {
            get { return _Q_RB; }
            set { _Q_RB = value; }
        }

        public String Q_RC
        {
            get { return _Q_RC; }
            set { _Q_RC = value; }
        }

        public String Q_RT
        {
            get { return _Q_RT; }
            set { _Q_RT = value; }
        }

        public String S_FA
        {
            get { return _S_FA; }
            set { _S_FA = value; }
        }

        public String S_FB
        {
            get { return _S_FB; }
            set { _S_FB = value; }
        }

        public String S_FC
        {
            get { return _S_FC; }
            set { _S_FC = value; }
        }

        public String S_FT
        {
            get { return _S_FT; }
            set { _S_FT = value; }
        }

        public String S_RA
        {
            get { return _S_RA; }
            set { _S_RA = value; }
        }

        public String S_RB
        {
            get { return _S_RB; }
            set { _S_RB = value; }
        }

        public String S_RC
        {
            get { return _S_RC; }
            set { _S_RC = value; }
        }

        public String S_RT
        {
            get { return _S_RT; }
            set { _S_RT = value; }
        }

        public String Pf_A
        {
            get { return _Pf_A; }
            set { _Pf_A = value; }
        }

        public String Pf_B
        {
            get { return _Pf_B; }
            set { _Pf_B = value; }
        }

        public String Pf_C
        {
            get { return _Pf_C; }
            set { _Pf_C = value; }
        }

        /// <summary>
        /// Total power factor; see _Pf_T for when it is read.
        /// </summary>
        public String Pf_T
        {
            get { return _Pf_T; }
            set { _Pf_T = value; }
        }

        /// <summary>
        /// Set first on every path that reaches the generic branch of Read and on the Shark path;
        /// Amber meters leave it "--".
        /// </summary>
        public string Freq
        {
            get { return _Freq; }
            set { _Freq = value; }
        }

        /// <summary>
        /// India only; the raw reading passes through Global.ParseIllegalDate before it is stored.
        /// </summary>
        public String billdate
        {
            get { return _billdate; }
            set { _billdate = value; }
        }

        public String billcnt
        {
            get { return _billcnt; }
            set { _billcnt = value; }
        }

        public String tprcnt
        {
            get { return _tprcnt; }
            set { _tprcnt = value; }
        }

        public String pgcnt
        {
            get { return _pgcnt; }
            set { _pgcnt = value; }
        }

        public String pwfailcnt
        {
            get { return _pwfailcnt; }
            set { _pwfailcnt = value; }
        }

        public String pwfaildur
        {
            get { return _pwfaildur; }
            set { _pwfaildur = value; }
        }

        /// <summary>
        /// India Ivory writes it through the field and India Diamond through
        /// meter.meterbasicstatus.kwh; other types leave it "--".
        /// </summary>
        public String kwh
        {
            get { return _kwh; }
            set { _kwh = value; }
        }

        /// <summary>
        /// Lag and lead reactive energies come from two distinct objects on the India Ivory path
        /// only.
        /// </summary>
        public String kvarh_Lag
        {
            get { return _kvarh_Lag; }
            set { _kvarh_Lag = value; }
        }

        public String kvarh_Lead
        {
            get { return _kvarh_Lead; }
            set { _kvarh_Lead = value; }
        }

        public String kVAh
        {
            get { return _kVAh; }
            set { _kVAh = value; }
        }

        /// <summary>
        /// Read from the OBIS string in Const.DiBNoOfEnergyReverseOct on the non-India generic path
        /// and on the IvoryHK Shark path.
        /// </summary>
        public string EnergyReverseCount
        {
            get { return _EnergyReverseCount; }
            set { _EnergyReverseCount = value; }
        }

        /// <summary>
        /// Non-India types other than DoryHK read it from one object, while the DoryHK Shark path
        /// reads it from a different one.
        /// </summary>
        public string PowerFailCount
        {
            get { return _PowerFailCount; }
            set { _PowerFailCount = value; }
        }

        /// <summary>
        /// Read on every non-India generic path and on both Shark paths.
        /// </summary>
        public string CurrentEnergyTariff
        {
            get { return _CurrentEnergyTariff; }
            set { _CurrentEnergyTariff = value; }
        }

        /// <summary>
        /// Skipped when the subtype is IvoryHK or DoryHK, so for those it keeps its previous value.
        /// </summary>
        public string CurrentDemandTariff
        {
            get { return _CurrentDemandTariff; }
            set { _CurrentDemandTariff = value; }
        }
      

        /// <summary>
        /// Read only for single-phase meters of subtype Diamond, or Ivory with ivoryType IvoryN;
        /// otherwise it keeps its previous value.
        /// </summary>
        public String MeasureChnlStatus
        {
            get { return measureChnlStatus; }
            set { measureChnlStatus = value; }
        }
        /// <summary>
        /// Public field, created only for Sapphire meters; ReadCMInfo uses it and does nothing
        /// while it is null.
        /// </summary>
        public CommunicationModuleClass communicationModuleClass;
        #endregion
        /// <summary>
        /// Leaves meter and every sub-object null, so each internal Read helper does nothing,
        /// ShowStatusText shows nothing, and ReadWithList reads only the totals and L1 items.
        /// </summary>
        public MeterBasicStatus()
        {

        }

        /// <summary>
        /// Builds the sub-objects that match Global.metertype at this moment. A later change of
        /// meter type does not rebuild them, so a new instance is needed after the type changes.
        /// </summary>
        public MeterBasicStatus(MeterClass _meter)
        {
            meter = _meter;
            // Created before the type checks, so MbusInfo is the one sub-object every meter type
            // gets.
            mbusInfo = new MBusInfoClass(this);
            // Amber and Opal get the full set of sub-objects, but only Amber uses them in Read; an
            // Opal meter goes through the generic branch there.
            if (Global.metertype == EN_MeterType.Mt_Amber || Global.metertype == EN_MeterType.Mt_Opal)
            {
                meterInfo = new MeterInfoClass(this);
                // Hands over the progress callback this object holds at construction time. The
                // Read helpers below assign it again before each read, so the sub-object sees
                // whatever callback this object holds at that point.
                meterInfo.onDelegateProgress = this.onDelegateProgress;
                otherInfo = new OtherInfoClass(this);
                registerinfo = new RegisterInfoClass(this);
                demandinfo = new DemandInfoClass(this);
                demandmaxinfo = new DemandMaxInfoClass(this);
                // Only Amber and Opal get configObj and gprsNetInfoObj; Read never calls them,
                // only the ConfigObj property and ReadGprsNetworkInfo reach them.
                configObj = new ConfigObjClass(this);
                gprsNetInfoObj = new GprsNetInfoClass(this);

            }
            else if (Global.metertype == EN_MeterType.Mt_Sapphire)
            {
                // Sapphire meters get the communication module and no meter info object, so
                // ReadMeterInfo does nothing for them.
                communicationModuleClass = new CommunicationModuleClass(this);
            }
            else if (Global.metertype == EN_MeterType.Mt_Mars)
            {
                // Mars meters get only meter info besides the M-Bus object created above.
                meterInfo = new MeterInfoClass(this);
                meterInfo.onDelegateProgress = this.onDelegateProgress;
            }
        }

        /// <summary>
        /// Reads the basic status on a meter type basis and returns true once the chosen path
        /// finishes. Each path writes its results into fields and leaves every field it does not
        /// read unchanged, so values from an earlier read or an HHU copy can remain next to fresh
        /// ones.
        /// </summary>
        public virtual bool Read(DLMSOperator dlmsoper)
        {
            // Null operator: returns false at once, with no status text and no change to any
            // field.
            if (dlmsoper == null)
            {
                return false;
            }
            // Only HDLCException is caught; any other exception from GetOBISValue or from a null
            // meter propagates to the caller.
            try
            {
                // Amber delegates everything to its sub-objects in a fixed order: registers, meter
                // info, M-Bus, other info, demand, maximum demand. The null checks cover instances
                // built without a meter.
                if (Global.metertype == EN_MeterType.Mt_Amber)
                {
                    if (registerinfo != null)
                    {
                        registerinfo.Read(dlmsoper);
                    }

                    if (meterInfo != null)
                    {
                        meterInfo.Read(dlmsoper);
                    }

                    if (mbusInfo != null)
                    {
                        mbusInfo.Read(dlmsoper);
                    }

                    if (otherInfo != null)
                    {
                        otherInfo.Read(dlmsoper);
                    }

                    if (demandinfo != null)
                    {
                        demandinfo.Read(dlmsoper);
                    }

                    if (demandmaxinfo != null)
                    {
                        demandmaxinfo.Read(dlmsoper);
                    }
                }
                else if (Global.metertype == EN_MeterType.Mt_DoryHK
                    || Global.metertype == EN_MeterType.Mt_IvoryHK)
                {
                    // DoryHK and IvoryHK have their own read sequence in
                    // ReadSharkMeterBasicStatus.
                    ReadSharkMeterBasicStatus(dlmsoper);
                }
                else
                {
                    //frequency
                    ShowStatusText("Reading frequency...");

                    // The generic branch always reads frequency first; this covers Opal, Mars,
                    // Sapphire, TuNa, India and any other type not matched above.
                    this._Freq = Global.GetOBISValue(
                        dlmsoper,
                        "1.0.14.7.0.255",
                        "3",
                        2);

                    // Sapphire and TuNa read instantaneous values here; India reads its own set
                    // below, and any other type reaching this branch reads no voltage, current or
                    // power at all.
                    if (Global.metertype == EN_MeterType.Mt_Sapphire
                        || Global.metertype == EN_MeterType.Mt_TuNa)
                    {
                        //电压
                        ShowStatusText("Reading U...");
                        this._VA = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.32.7.0.255",
                            "3",
                            2);
                        // Single-phase meters skip phases B and C.
                        if (!meter.issp)
                        {
                            this._VB = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.52.7.0.255",
                            "3",
                            2);
                            this._VC = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.72.7.0.255",
                            "3",
                            2);
                        }


                        //电流
                        ShowStatusText("Reading I...");
                        this._IA = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.31.7.0.255",
                            "3",
                            2);
                        if (!meter.issp)
                        {
                            this._IB = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.51.7.0.255",
                            "3",
                            2);
                            this._IC = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.71.7.0.255",
                            "3",
                            2);
                        }


                        //功率 Read显示的是：实时功率（有功功率）
                        ShowStatusText("Reading P...");
                        // Unlike voltage and current, the per-phase active power is read without
                        // checking issp, so a single-phase meter is asked for all three phases
                        // here.
                        this._P_FA = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.21.7.0.255",
                            "3",
                            2);
                        this._P_FB = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.41.7.0.255",
                            "3",
                            2);
                        this._P_FC = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.61.7.0.255",
                            "3",
                            2);
                        this._P_FT = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.1.7.0.255",
                            "3",
                            2);

                        //无功率
                        ShowStatusText("Reading Q...");
                        // Reactive power is read like active power: all three phases plus total,
                        // whatever issp is.
                        this._Q_FA = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.23.7.0.255",
                            "3",
                            2);
                        this._Q_FB = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.43.7.0.255",
                            "3",
                            2);
                        this._Q_FC = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.63.7.0.255",
                            "3",
                            2);
                        this._Q_FT = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.3.7.0.255",
                            "3",
                            2);
                        // Reverse powers and neutral current are read only for TuNa, never for
                        // Sapphire, on this path.
                        if (Global.metertype == EN_MeterType.Mt_TuNa)
                        {
                            // Reverse active and reactive power are read only for three-phase TuNa
                            // meters.
                            if (!this.meter.issp)
                            {
                                ShowStatusText("Reading -P...");
                                this._P_RA = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.22.7.0.255",
                                    "3",
                                    2);
                                this._P_RB = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.42.7.0.255",
                                    "3",
                                    2);
                                this._P_RC = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.62.7.0.255",
                                    "3",
                                    2);
                                this._P_RT = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.2.7.0.255",
                                    "3",
                                    2);
                                ShowStatusText("Reading -Q...");
                                this._Q_RA = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.24.7.0.255",
                                    "3",
                                    2);
                                this._Q_RB = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.44.7.0.255",
                                    "3",
                                    2);
                                this._Q_RC = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.64.7.0.255",
                                    "3",
                                    2);
                                this._Q_RT = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.4.7.0.255",
                                    "3",
                                    2);
                            }
                            // Neutral current is read for every TuNa meter, single-phase or not.
                            this.currentNPhase = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.91.7.0.255",
                                "3",
                                2);
                        }

                        //视在功率
                        ShowStatusText("Reading S...");
                        // Per-phase apparent power only for three-phase meters; the total on the
                        // next read is taken in every case.
                        if (!meter.issp)
                        {
                            this._S_FA = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.29.7.0.255",
                            "3",
                            2);
                            this._S_FB = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.49.7.0.255",
                            "3",
                            2);
                            this._S_FC = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.69.7.0.255",
                            "3",
                            2);

                        }
                        this._S_FT = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.9.7.0.255",
                            "3",
                            2);

                        ///PF
                        ShowStatusText("Reading PF...");
                        // Phase A power factor is always read. Phases B and C and the total follow
                        // only for three-phase meters, so a single-phase meter keeps Pf_T at its
                        // previous value.
                        this._Pf_A = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.33.7.0.255",
                            "3",
                            2);
                        if (!meter.issp)
                        {
                            this._Pf_B = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.53.7.0.255",
                            "3",
                            2);
                            this._Pf_C = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.73.7.0.255",
                            "3",
                            2);
                            this._Pf_T = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.13.7.0.255",
                            "3",
                            2);
                        }

                    }
                    else if (Global.metertype == EN_MeterType.Mt_India)
                    {
                        //电压
                        ShowStatusText("Reading voltage...");
                        // India reads all three phases of voltage, current and power factor
                        // without looking at issp.
                        this._VA = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.32.7.0.255",
                            "3",
                            2);
                        this._VB = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.52.7.0.255",
                            "3",
                            2);
                        this._VC = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.72.7.0.255",
                            "3",
                            2);

                        //电流
                        ShowStatusText("Reading current...");
                        this._IA = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.31.7.0.255",
                            "3",
                            2);
                        this._IB = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.51.7.0.255",
                            "3",
                            2);
                        this._IC = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.71.7.0.255",
                            "3",
                            2);

                        //功率因数
                        ShowStatusText("Reading PF...");
                        this._Pf_A = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.33.7.0.255",
                            "3",
                            2);
                        this._Pf_B = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.53.7.0.255",
                            "3",
                            2);
                        this._Pf_C = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.73.7.0.255",
                            "3",
                            2);
                        this._Pf_T = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.13.7.0.255",
                            "3",
                            2);

                        //功率
                        ShowStatusText("Reading instant power...");
                        // Total active and reactive power for India go into PlusActivePower and
                        // plusReactivePower, not into _P_FT and _Q_FT, which the India path leaves
                        // untouched.
                        this.PlusActivePower = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.1.7.0.255",
                            "3",
                            2);
                        this.plusReactivePower = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.3.7.0.255",
                            "3",
                            2);
                    }

                    // Second dispatch within the generic branch: India reads its counters and
                    // billing data, every other type reads tariffs and event counts.
                    if (Global.metertype == EN_MeterType.Mt_India)
                    {
                        //失电次数
                        ShowStatusText("Reading power failures count...");
                        // Counters are read with class argument "1", unlike the "3" used for
                        // measurements.
                        this._pwfailcnt = Global.GetOBISValue(
                            dlmsoper,
                            "0.0.96.7.0.255",
                            "1",
                            2);
                        //失电持续时间
                        ShowStatusText("Reading power failure duration...");
                        // Power failure duration is read with class argument "3", unlike the other
                        // counters around it.
                        this._pwfaildur = Global.GetOBISValue(
                            dlmsoper,
                            "0.0.94.91.8.255",
                            "3",
                            2);

                        ShowStatusText("Reading tamper count...");
                        this._tprcnt = Global.GetOBISValue(
                            dlmsoper,
                            "0.0.94.91.0.255",
                            "1",
                            2);

                        //计费次数
                        ShowStatusText("Reading billing count...");
                        this._billcnt = Global.GetOBISValue(
                            dlmsoper,
                            "0.0.0.1.0.255",
                            "1",
                            2);

                        //编程次数
                        ShowStatusText("Reading programming count...");
                        this._pgcnt = Global.GetOBISValue(
                            dlmsoper,
                            "0.0.96.2.0.255",
                            "1",
                            2);

                        //计费日期
                        ShowStatusText("Reading billing date...");
                        // The raw billing date passes through Global.ParseIllegalDate before it is
                        // stored.
                        this._billdate = Global.ParseIllegalDate(Global.GetOBISValue(
                            dlmsoper,
                            " 0.0.0.1.2.255",
                            "3",
                            2));

                    }
                    else
                    {
                        // Non-India results are written through meter.meterbasicstatus rather than
                        // this, so that reference must be set or these lines throw.
                        this.meter.meterbasicstatus.CurrentEnergyTariff = Global.GetOBISValue(
                            dlmsoper,
                            "0.0.96.14.0.255",
                            "1",
                            2);

                        // IvoryHK and DoryHK subtypes skip the demand tariff read, and
                        // CurrentDemandTariff keeps its previous value.
                        if (Global.meterSubType != EN_MeterSubType.ms_IvoryHK
                            && Global.meterSubType != EN_MeterSubType.ms_DoryHK)
                        {
                            this.meter.meterbasicstatus.CurrentDemandTariff = Global.GetOBISValue(
                                dlmsoper,
                                "0.0.96.14.1.255",
                                "1",
                                2);
                        }
                        // The energy reverse count OBIS comes from Const.DiBNoOfEnergyReverseOct
                        // rather than a literal; ReadSharkMeterBasicStatus uses the same constant.
                        this.meter.meterbasicstatus.EnergyReverseCount = Global.GetOBISValue(
                            dlmsoper,
                            Const.DiBNoOfEnergyReverseOct,
                            "1",
                            2);

                        this.meter.meterbasicstatus.PowerFailCount = Global.GetOBISValue(
                            dlmsoper,
                            "0.0.96.7.21.255",
                            "1",
                            2);

                        // The measurement channel status is read only when the subtype is Diamond,
                        // or Ivory with ivoryType IvoryN, and only for single-phase meters.
                        if (Global.meterSubType == EN_MeterSubType.ms_Diamond
                            || (Global.meterSubType == EN_MeterSubType.ms_Ivory
                            && Global.ivoryType == EN_IvoryType.it_IvoryN))
                        {
                            if (this.meter.issp)
                            {
                                this.meter.meterbasicstatus.MeasureChnlStatus = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.94.98.28.255",
                                    "1",
                                    2);
                            }
                        }
                    }

                    // Energy totals are read per type. India Ivory reads kWh, lag/lead kvarh and
                    // kVAh. Diamond also reads tariff registers T1 to T4 and maximum demand.
                    if (Global.metertype == EN_MeterType.Mt_India)
                    {
                        // India Ivory reads four energy totals into the fields behind kwh,
                        // kvarh_Lag, kvarh_Lead and kVAh; any other India subtype besides Diamond
                        // reads no energy here.
                        if (Global.meterSubType == EN_MeterSubType.ms_Ivory)
                        {
                            //累积电能
                            //kwh
                            ShowStatusText("Reading active energy...");
                            this._kwh = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.1.8.0.255",
                                "3",
                                2);
                            //_kvarh_Lag
                            ShowStatusText("Reading reactive energy lag...");
                            this._kvarh_Lag = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.5.8.0.255",
                                "3",
                                2);
                            //_kvarh_Lead
                            ShowStatusText("Reading reactive energy lead...");
                            this._kvarh_Lead = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.8.8.0.255",
                                "3",
                                2);
                            //_kVAh
                            ShowStatusText("Reading apparent energy...");
                            this._kVAh = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.9.8.0.255",
                                "3",
                                2);
                        }
                        else if (Global.meterSubType == EN_MeterSubType.ms_Diamond)
                        {
                            // India Diamond first reads apparent, active and reactive power
                            // totals, then energy totals with their tariff slots, then maximum
                            // demand.
                            ShowStatusText("Reading power items...");
                            this.meter.meterbasicstatus.ApparentPower = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.9.7.0.255",
                                "3",
                                2);
                            this.meter.meterbasicstatus.PlusActivePower = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.1.7.0.255",
                                "3",
                                2);
                            this.meter.meterbasicstatus.PlusReactivePower = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.3.7.0.255",
                                "3",
                                2);


                            ShowStatusText("Reading energy items...");
                            // The active energy total and tariff slots 1 to 4 come from the same
                            // object family, differing only in the fifth OBIS group (0 to 4).
                            this.meter.meterbasicstatus.kwh = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.1.8.0.255",
                                "3",
                                2);
                            this.meter.meterbasicstatus.CumulativeEnergyT1 = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.1.8.1.255",
                                "3",
                                2);
                            this.meter.meterbasicstatus.CumulativeEnergyT2 = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.1.8.2.255",
                                "3",
                                2);
                            this.meter.meterbasicstatus.CumulativeEnergyT3 = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.1.8.3.255",
                                "3",
                                2);
                            this.meter.meterbasicstatus.CumulativeEnergyT4 = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.1.8.4.255",
                                "3",
                                2);
                            // Reactive energy total and tariff slots, laid out the same way as the
                            // active energy reads above.
                            this.meter.meterbasicstatus.CumulativeReaEnergy = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.3.8.0.255",
                                "3",
                                2);
                            this.meter.meterbasicstatus.CumulativeReaEnergyT1 = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.3.8.1.255",
                                "3",
                                2);
                            this.meter.meterbasicstatus.CumulativeReaEnergyT2 = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.3.8.2.255",
                                "3",
                                2);
                            this.meter.meterbasicstatus.CumulativeReaEnergyT3 = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.3.8.3.255",
                                "3",
                                2);
                            this.meter.meterbasicstatus.CumulativeReaEnergyT4 = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.3.8.4.255",
                                "3",
                                2);

                            ShowStatusText("Reading maximum demand...");
                            // Maximum demand is read with class argument "4"; the stored string is
                            // whatever GetOBISValue returns for attribute 2.
                            this.meter.meterbasicstatus.PlusActiveMaximumDemand = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.1.6.0.255",
                                "4",
                                2);
                            this.meter.meterbasicstatus.PlusApparentMaximumDemand = Global.GetOBISValue(
                                dlmsoper,
                                "1.0.9.6.0.255",
                                "4",
                                2);
                        }
                    }
                    else if (Global.metertype == EN_MeterType.Mt_Sapphire
                        || Global.metertype == EN_MeterType.Mt_TuNa)
                    {
                        //A
                        ShowStatusText("Reading A...");
                        // Sapphire and TuNa read the five energy registers; Opal, Mars and other
                        // types reaching this branch read none.
                        this.meter.meterbasicstatus.ActiveEnergy = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.15.8.0.255",
                            "3",
                            2);

                        //+A
                        ShowStatusText("Reading +A...");
                        this.meter.meterbasicstatus.ImportActiveEnergy = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.1.8.0.255",
                            "3",
                            2);

                        //-A
                        ShowStatusText("Reading -A...");
                        this.meter.meterbasicstatus.ExportActiveEnergy = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.2.8.0.255",
                            "3",
                            2);
                        //+R
                        ShowStatusText("Reading +R...");
                        this.meter.meterbasicstatus.ImportReactiveEnergy = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.3.8.0.255",
                            "3",
                            2);
                        //-R
                        ShowStatusText("Reading -R...");
                        this.meter.meterbasicstatus.ExportReactiveEnergy = Global.GetOBISValue(
                            dlmsoper,
                            "1.0.4.8.0.255",
                            "3",
                            2);

                    }
                }
            }
            catch (HDLCException hdlexp)
            {
                // The exception message goes to the status line and the method returns false.
                // Fields already read before the failure keep their new values, while the rest
                // keep their old ones.
                ShowStatusText(hdlexp.Message);
                return false;
            }
            // True means the chosen path ran without an HDLCException, not that any value differs
            // from "--".
            return true;
        }

        /// <summary>
        /// Read sequence for DoryHK and IvoryHK. Unlike the Sapphire/TuNa path, it also skips
        /// per-phase active and reactive power for single-phase meters, and reads reverse values
        /// for every meter.
        /// </summary>
        private void ReadSharkMeterBasicStatus(DLMSOperator dlmsoper)
        {
            //frequency
            ShowStatusText("Reading frequency...");
            this._Freq = Global.GetOBISValue(
                 dlmsoper,
                 "1.0.14.7.0.255",
                 "3",
                 2);

            //电压
            ShowStatusText("Reading U...");
            this._VA = Global.GetOBISValue(
                 dlmsoper,
                 "1.0.32.7.0.255",
                 "3",
                 2);

            // Phases B and C of voltage and current are skipped for single-phase meters.
            if (!meter.issp)
            {
                this._VB = Global.GetOBISValue(
                             dlmsoper,
                             "1.0.52.7.0.255",
                             "3",
                             2);
                this._VC = Global.GetOBISValue(
                             dlmsoper,
                             "1.0.72.7.0.255",
                             "3",
                             2);
            }
            //电流
            ShowStatusText("Reading I...");
            this._IA = Global.GetOBISValue(
                 dlmsoper,
                 "1.0.31.7.0.255",
                 "3",
                 2);
            if (!meter.issp)
            {
                this._IB = Global.GetOBISValue(
                             dlmsoper,
                             "1.0.51.7.0.255",
                             "3",
                             2);
                this._IC = Global.GetOBISValue(
                             dlmsoper,
                             "1.0.71.7.0.255",
                             "3",
                             2);
            }

            //功率 Read显示的是：实时功率（有功功率）
            ShowStatusText("Reading P...");
            // Forward and reverse per-phase active power are read together, and only for
            // three-phase meters.
            if (!meter.issp)
            {
                this._P_FA = Global.GetOBISValue(
                             dlmsoper,
                             "1.0.21.7.0.255",
                             "3",
                             2);
                this._P_FB = Global.GetOBISValue(
                             dlmsoper,
                             "1.0.41.7.0.255",
                             "3",
                             2);
                this._P_FC = Global.GetOBISValue(
                             dlmsoper,
                             "1.0.61.7.0.255",
                             "3",
                             2);
                this._P_RA = Global.GetOBISValue(dlmsoper, "1.0.22.7.0.255", "3", 2);
                this._P_RB = Global.GetOBISValue(dlmsoper, "1.0.42.7.0.255", "3", 2);
                this._P_RC = Global.GetOBISValue(dlmsoper, "1.0.62.7.0.255", "3", 2);
            }
            // Forward and reverse totals are read for every meter, single-phase included.
            this._P_FT = Global.GetOBISValue(
                         dlmsoper,
                         "1.0.1.7.0.255",
                         "3",
                         2);
            this._P_RT = Global.GetOBISValue(dlmsoper, "1.0.2.7.0.255", "3", 2);
            //无功率
            ShowStatusText("Reading Q...");
            // Reactive power follows the same split: phases only for three-phase meters, totals
            // always.
            if (!meter.issp)
            {
                this._Q_FA = Global.GetOBISValue(
                                     dlmsoper,
                                     "1.0.23.7.0.255",
                                     "3",
                                     2);
                this._Q_FB = Global.GetOBISValue(
                                     dlmsoper,
                                     "1.0.43.7.0.255",
                                     "3",
                                     2);
                this._Q_FC = Global.GetOBISValue(
                                     dlmsoper,
                                     "1.0.63.7.0.255",
                                     "3",
                                     2);
                this._Q_RA = Global.GetOBISValue(dlmsoper, "1.0.24.7.0.255", "3", 2);
                this._Q_RB = Global.GetOBISValue(dlmsoper, "1.0.44.7.0.255", "3", 2);
                this._Q_RC = Global.GetOBISValue(dlmsoper, "1.0.64.7.0.255", "3", 2);
            }
            this._Q_FT = Global.GetOBISValue(
                                 dlmsoper,
                                 "1.0.3.7.0.255",
                                 "3",
                                 2);
            this._Q_RT = Global.GetOBISValue(dlmsoper, "1.0.4.7.0.255", "3", 2);


            //视在功率
            ShowStatusText("Reading S...");
            // Forward apparent power per phase only for three-phase meters; the forward total is
            // always read.
            if (!meter.issp)
            {
                this._S_FA = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.29.7.0.255",
                                    "3",
                                    2);
                this._S_FB = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.49.7.0.255",
                                    "3",
                                    2);
                this._S_FC = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.69.7.0.255",
                                    "3",
                                    2);
            }
            this._S_FT = Global.GetOBISValue(
                                    dlmsoper,
                                    "1.0.9.7.0.255",
                                    "3",
                                    2);
            // Reverse apparent power is read only on this path; the generic branch of Read never
            // reads it.
            ShowStatusText("Reading -S...");
            if (!meter.issp)
            {
                this._S_RA = Global.GetOBISValue(dlmsoper, "1.0.30.7.0.255", "3", 2);
                this._S_RB = Global.GetOBISValue(dlmsoper, "1.0.50.7.0.255", "3", 2);
                this._S_RC = Global.GetOBISValue(dlmsoper, "1.0.70.7.0.255", "3", 2);
            }
            this._S_RT = Global.GetOBISValue(dlmsoper, "1.0.10.7.0.255", "3", 2);

            ///PF
            ShowStatusText("Reading PF...");
            // Phase A power factor always; phases B and C and the total only for three-phase
            // meters.
            this._Pf_A = Global.GetOBISValue(
                         dlmsoper,
                         "1.0.33.7.0.255",
                         "3",
                         2);
            if (!meter.issp)
            {
                this._Pf_B = Global.GetOBISValue(
                             dlmsoper,
                             "1.0.53.7.0.255",
                             "3",
                             2);
                this._Pf_C = Global.GetOBISValue(
                             dlmsoper,
                             "1.0.73.7.0.255",
                             "3",
                             2);
                this._Pf_T = Global.GetOBISValue(
                             dlmsoper,
                             "1.0.13.7.0.255",
                             "3",
                             2);
            }

            //累积电能
            this.meter.meterbasicstatus.CurrentEnergyTariff = Global.GetOBISValue(
                                    dlmsoper,
                                    "0.0.96.14.0.255",
                                    "1",
                                    2);
            // DoryHK reads its power failure count from a different object and skips the energy
            // reverse count; IvoryHK reads both, as the generic non-India path does.
            if (Global.metertype == EN_MeterType.Mt_DoryHK)
            {
                this.meter.meterbasicstatus.PowerFailCount = Global.GetOBISValue(
                                            dlmsoper,
                                            "0.0.96.7.0.255",
                                            "1",
                                            2);
            }
            else
            {
                this.meter.meterbasicstatus.EnergyReverseCount = Global.GetOBISValue(
                    dlmsoper,
                    Const.DiBNoOfEnergyReverseOct,
                    "1",
                    2);

                this.meter.meterbasicstatus.PowerFailCount = Global.GetOBISValue(
                    dlmsoper,
                    "0.0.96.7.21.255",
                    "1",
                    2);
            }
            //A
            ShowStatusText("Reading A...");
            // Energy registers are read for both DoryHK and IvoryHK, in the same order as the
            // Sapphire/TuNa path.
            this.meter.meterbasicstatus.ActiveEnergy = Global.GetOBISValue(
                dlmsoper,
                "1.0.15.8.0.255",
                "3",
                2);

            //+A
            ShowStatusText("Reading +A...");
            this.meter.meterbasicstatus.ImportActiveEnergy = Global.GetOBISValue(
                dlmsoper,
                "1.0.1.8.0.255",
                "3",
                2);

            //-A
            ShowStatusText("Reading -A...");
            this.meter.meterbasicstatus.ExportActiveEnergy = Global.GetOBISValue(
                dlmsoper,
                "1.0.2.8.0.255",
                "3",
                2);
            //+R
            ShowStatusText("Reading +R...");
            this.meter.meterbasicstatus.ImportReactiveEnergy = Global.GetOBISValue(
                dlmsoper,
                "1.0.3.8.0.255",
                "3",
                2);
            //-R
            ShowStatusText("Reading -R...");
            this.meter.meterbasicstatus.ExportReactiveEnergy = Global.GetOBISValue(
                dlmsoper,
                "1.0.4.8.0.255",
                "3",
                2);


            // The extra instantaneous power read depends on the sixth character of
            // meter.meterparam.metertype, so that value must hold at least six characters.
            if (this.meter.meterparam.metertype[5] == 'A')
            {//增加实时量读取瞬时有功功率的处理
                ShowStatusText("Reading P...");
                // Writes the private field directly on meter.meterbasicstatus, which is allowed
                // because the code is inside the same class.
                this.meter.meterbasicstatus.instantaneousActivePower = Global.GetOBISValue(
                    dlmsoper,
                    "1.0.15.7.0.255",
                    "3",
                    2);
            }
        }

        /// <summary>
        /// Single-request alternative to Read. Returns true only when ReadValueWithList reports
        /// RetVal.Success; on success every list item's value is copied back and the scaled Result
        /// strings are built. The string fields are not touched here, and CopyToHHU moves the
        /// results into them for Sapphire Diamond only.
        /// </summary>
        public bool ReadWithList(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                // The list must be rebuilt before each read because which items it holds depends
                // on meter.issp.
                this.FillReadList();

                // Converted once; the same listDlmsObj is passed to the read and then used to copy
                // the values back, so the item order from FillReadList is kept throughout.
                List<DlmsObjectInstantce> listDlmsObj = Global.ConvertDataItemToDlmsObjList(this.dataItemList);

                // One request for every item; any return code other than Success counts as
                // failure.
                int retVal = dlmsoper.GetDLMSService.ReadValueWithList(listDlmsObj);
                if (retVal == (int)RetVal.Success)
                {
                    // Values are copied back before parsing because ParseRegisterScaleUnit works
                    // on DataItem.Value.
                    Global.SetDlmsObjValueToDataItemList(this.dataItemList, listDlmsObj);
                    // Must run after the values are set; on the failure path it is skipped, and
                    // Results from any earlier read stay as they were.
                    ParseBasicStatusScaleUnit();
                    ShowStateText(Const.S_Read + "basic status" + Const.S_Succ, en_state.en_normal);

                    return true;
                }
                // A failed read shows an error state and leaves the DataItems as they were before
                // this call.
                ShowStateText(Const.S_Read + "basic status" + Const.S_Fail, en_state.en_error);
                return false;
            }
            // A null operator returns false without showing any state text.
            return false;
        }

        /// <summary>
        /// Builds Result strings for each value and scaler-unit pair. The condition on meter.issp
        /// must match the one in FillReadList: parsing a pair that was never read just hits the
        /// null check and is skipped.
        /// </summary>
        private void ParseBasicStatusScaleUnit()
        {
            this.ParseRegisterScaleUnit(this.activeEnergyForList, this.activeEnergyScaleUnit);
            this.ParseRegisterScaleUnit(this.importActiveEnergyForList, this.importActiveEnergyScaleUnit);
            this.ParseRegisterScaleUnit(this.exportActiveEnergyForList, this.exportActiveEnergyScaleUnit);
            this.ParseRegisterScaleUnit(this.importReactiveEnergyForList, this.importReactiveEnergyScaleUnit);
            this.ParseRegisterScaleUnit(this.exportReactiveEnergyForList, this.exportReactiveEnergyScaleUnit);

            // Frequency is parsed for every meter.
            this.ParseRegisterScaleUnit(this.fRequency, this.fRequencyScaleUnit);

            // 总
            this.ParseRegisterScaleUnit(this.PlusP_Total, this.PlusP_TotalScaleUnit);
            this.ParseRegisterScaleUnit(this.PlusQ_Total, this.PlusQ_TotalScaleUnit);
            this.ParseRegisterScaleUnit(this.PlusS_Total, this.PlusS_TotalScaleUnit);
            this.ParseRegisterScaleUnit(this.NegtiveP_Total, this.NegtiveP_TotalScaleUnit);
            this.ParseRegisterScaleUnit(this.NegtiveQ_Total, this.NegtiveQ_TotalScaleUnit);
            this.ParseRegisterScaleUnit(this.NegtiveS_Total, this.NegtiveS_TotalScaleUnit);

            // L1 voltage, current and power factor are the only per-phase pairs parsed for
            // single-phase meters.
            this.ParseRegisterScaleUnit(this.U_L1, this.U_L1ScaleUnit);
            this.ParseRegisterScaleUnit(this.I_L1, this.I_L1ScaleUnit);
            this.ParseRegisterScaleUnit(this.Pf_L1, this.Pf_L1ScaleUnit);

            // Same condition as FillReadList, so the per-phase pairs are parsed only when they
            // were requested.
            if (this.meter != null && !this.meter.issp)
            {
                this.ParseRegisterScaleUnit(this.PlusP_L1, this.PlusP_L1ScaleUnit);
                this.ParseRegisterScaleUnit(this.PlusP_L2, this.PlusP_L2ScaleUnit);
                this.ParseRegisterScaleUnit(this.PlusP_L3, this.PlusP_L3ScaleUnit);

                this.ParseRegisterScaleUnit(this.PlusQ_L1, this.PlusQ_L1ScaleUnit);
                this.ParseRegisterScaleUnit(this.PlusQ_L2, this.PlusQ_L2ScaleUnit);
                this.ParseRegisterScaleUnit(this.PlusQ_L3, this.PlusQ_L3ScaleUnit);

                this.ParseRegisterScaleUnit(this.PlusS_L1, this.PlusS_L1ScaleUnit);
                this.ParseRegisterScaleUnit(this.PlusS_L2, this.PlusS_L2ScaleUnit);
                this.ParseRegisterScaleUnit(this.PlusS_L3, this.PlusS_L3ScaleUnit);

                this.ParseRegisterScaleUnit(this.NegtiveP_L1, this.NegtiveP_L1ScaleUnit);
                this.ParseRegisterScaleUnit(this.NegtiveP_L2, this.NegtiveP_L2ScaleUnit);
                this.ParseRegisterScaleUnit(this.NegtiveP_L3, this.NegtiveP_L3ScaleUnit);

                this.ParseRegisterScaleUnit(this.NegtiveQ_L1, this.NegtiveQ_L1ScaleUnit);
                this.ParseRegisterScaleUnit(this.NegtiveQ_L2, this.NegtiveQ_L2ScaleUnit);
                this.ParseRegisterScaleUnit(this.NegtiveQ_L3, this.NegtiveQ_L3ScaleUnit);

                this.ParseRegisterScaleUnit(this.NegtiveS_L1, this.NegtiveS_L1ScaleUnit);
                this.ParseRegisterScaleUnit(this.NegtiveS_L2, this.NegtiveS_L2ScaleUnit);
                this.ParseRegisterScaleUnit(this.NegtiveS_L3, this.NegtiveS_L3ScaleUnit);

                this.ParseRegisterScaleUnit(this.U_L2, this.U_L2ScaleUnit);
                this.ParseRegisterScaleUnit(this.U_L3, this.U_L3ScaleUnit);

                this.ParseRegisterScaleUnit(this.I_L2, this.I_L2ScaleUnit);
                this.ParseRegisterScaleUnit(this.I_L3, this.I_L3ScaleUnit);

                this.ParseRegisterScaleUnit(this.Pf_L2, this.Pf_L2ScaleUnit);
                this.ParseRegisterScaleUnit(this.Pf_L3, this.Pf_L3ScaleUnit);

                this.ParseRegisterScaleUnit(this.Pf_Total, this.Pf_TotalScaleUnit);
            }
        }

        /// <summary>
        /// Combines a value with its scaler and unit into one display string. The parameter names
        /// are those of the first energy pair, but every pair goes through here. For example, Value
        /// 123 with Scaler 2 gives 123 * 10^2 = 12300, then a space and the unit text.
        /// </summary>
        private void ParseRegisterScaleUnit(DataItem activeEnergyForList, DataItem activeEnergyScaleUnit)
        {
            // If either value is null (item not returned, or not in the list for this meter),
            // Result is left unchanged.
            if (activeEnergyForList.Value != null && activeEnergyScaleUnit.Value != null)
            {
                // Assumes the scaler-unit item's value is a ScalerUnit; any other type makes the
                // cast throw.
                ScalerUnit scalerUnit = (ScalerUnit)activeEnergyScaleUnit.Value;
                // The number is formatted with the default double-to-string conversion, and the
                // unit text comes from DbAcsClass.GetUnit applied to the unit's string form.
                activeEnergyForList.Result = Convert.ToDouble(activeEnergyForList.Value) * Math.Pow(10, Convert.ToDouble(scalerUnit.Scaler))
                       + " " + SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(scalerUnit.Unit.ToString());
            }
        }

        /// <summary>
        /// Rebuilds dataItemList in a fixed order, each value item directly followed by its
        /// scaler-unit item. It holds 39 items for a single-phase meter and 89 for a three-phase
        /// one, or when meter is null it holds only the 39 shared items.
        /// </summary>
        private void FillReadList()
        {
            // Guards against the public list having been set to null from outside.
            if (this.dataItemList == null)
            {
                this.dataItemList = new List<DataItem>();
            }
            // Clearing first keeps items from piling up across repeated ReadWithList calls.
            this.dataItemList.Clear();

            // Date, tariffs and counters come first and have no scaler-unit partner.
            this.dataItemList.Add(this.meterDateTime);
            this.dataItemList.Add(this.currentEnergyTariff);
            this.dataItemList.Add(this.currentDemandTariff);
            this.dataItemList.Add(this.energyReverseCount);
            this.dataItemList.Add(this.powerFailCount);
            this.dataItemList.Add(this.powerFailuresL1Count);
            this.dataItemList.Add(this.powerFailuresL2Count);
            this.dataItemList.Add(this.powerFailuresL3Count);
            this.dataItemList.Add(this.measureChnlStatusList);
            this.dataItemList.Add(this.activeEnergyForList);
            this.dataItemList.Add(this.activeEnergyScaleUnit);
            this.dataItemList.Add(this.importActiveEnergyForList);
            this.dataItemList.Add(this.importActiveEnergyScaleUnit);
            this.dataItemList.Add(this.exportActiveEnergyForList);
            this.dataItemList.Add(this.exportActiveEnergyScaleUnit);
            this.dataItemList.Add(this.importReactiveEnergyForList);
            this.dataItemList.Add(this.importReactiveEnergyScaleUnit);
            this.dataItemList.Add(this.exportReactiveEnergyForList);
            this.dataItemList.Add(this.exportReactiveEnergyScaleUnit);
            this.dataItemList.Add(this.fRequency);
            this.dataItemList.Add(this.fRequencyScaleUnit);
            this.dataItemList.Add(this.PlusP_Total);
            this.dataItemList.Add(this.PlusP_TotalScaleUnit);
            this.dataItemList.Add(this.PlusQ_Total);
            this.dataItemList.Add(this.PlusQ_TotalScaleUnit);
            this.dataItemList.Add(this.PlusS_Total);
            this.dataItemList.Add(this.PlusS_TotalScaleUnit);
            this.dataItemList.Add(this.NegtiveP_Total);
            this.dataItemList.Add(this.NegtiveP_TotalScaleUnit);
            this.dataItemList.Add(this.NegtiveQ_Total);
            this.dataItemList.Add(this.NegtiveQ_TotalScaleUnit);
            this.dataItemList.Add(this.NegtiveS_Total);
            this.dataItemList.Add(this.NegtiveS_TotalScaleUnit);
            this.dataItemList.Add(this.U_L1);
            this.dataItemList.Add(this.U_L1ScaleUnit);
            this.dataItemList.Add(this.I_L1);
            this.dataItemList.Add(this.I_L1ScaleUnit);
            this.dataItemList.Add(this.Pf_L1);
            this.dataItemList.Add(this.Pf_L1ScaleUnit);

            // A null meter is treated like a single-phase meter here: only totals and L1 items are
            // requested.
            if (this.meter != null && !this.meter.issp)
            {
                this.dataItemList.Add(this.PlusP_L1);
                this.dataItemList.Add(this.PlusP_L1ScaleUnit);
                this.dataItemList.Add(this.PlusP_L2);
                this.dataItemList.Add(this.PlusP_L2ScaleUnit);
                this.dataItemList.Add(this.PlusP_L3);
                this.dataItemList.Add(this.PlusP_L3ScaleUnit);

                this.dataItemList.Add(this.PlusQ_L1);
                this.dataItemList.Add(this.PlusQ_L1ScaleUnit);
                this.dataItemList.Add(this.PlusQ_L2);
                this.dataItemList.Add(this.PlusQ_L2ScaleUnit);
                this.dataItemList.Add(this.PlusQ_L3);
                this.dataItemList.Add(this.PlusQ_L3ScaleUnit);

                this.dataItemList.Add(this.PlusS_L1);
                this.dataItemList.Add(this.PlusS_L1ScaleUnit);
                this.dataItemList.Add(this.PlusS_L2);
                this.dataItemList.Add(this.PlusS_L2ScaleUnit);
                this.dataItemList.Add(this.PlusS_L3);
                this.dataItemList.Add(this.PlusS_L3ScaleUnit);

                this.dataItemList.Add(this.NegtiveP_L1);
                this.dataItemList.Add(this.NegtiveP_L1ScaleUnit);
                this.dataItemList.Add(this.NegtiveP_L2);
                this.dataItemList.Add(this.NegtiveP_L2ScaleUnit);
                this.dataItemList.Add(this.NegtiveP_L3);
                this.dataItemList.Add(this.NegtiveP_L3ScaleUnit);

                this.dataItemList.Add(this.NegtiveQ_L1);
                this.dataItemList.Add(this.NegtiveQ_L1ScaleUnit);
                this.dataItemList.Add(this.NegtiveQ_L2);
                this.dataItemList.Add(this.NegtiveQ_L2ScaleUnit);
                this.dataItemList.Add(this.NegtiveQ_L3);
                this.dataItemList.Add(this.NegtiveQ_L3ScaleUnit);

                this.dataItemList.Add(this.NegtiveS_L1);
                this.dataItemList.Add(this.NegtiveS_L1ScaleUnit);
                this.dataItemList.Add(this.NegtiveS_L2);
                this.dataItemList.Add(this.NegtiveS_L2ScaleUnit);
                this.dataItemList.Add(this.NegtiveS_L3);
                this.dataItemList.Add(this.NegtiveS_L3ScaleUnit);

                this.dataItemList.Add(this.U_L2);
                this.dataItemList.Add(this.U_L2ScaleUnit);
                this.dataItemList.Add(this.U_L3);
                this.dataItemList.Add(this.U_L3ScaleUnit);

                this.dataItemList.Add(this.I_L2);
                this.dataItemList.Add(this.I_L2ScaleUnit);
                this.dataItemList.Add(this.I_L3);
                this.dataItemList.Add(this.I_L3ScaleUnit);

                this.dataItemList.Add(this.Pf_L2);
                this.dataItemList.Add(this.Pf_L2ScaleUnit);
                this.dataItemList.Add(this.Pf_L3);
                this.dataItemList.Add(this.Pf_L3ScaleUnit);

                this.dataItemList.Add(this.Pf_Total);
                this.dataItemList.Add(this.Pf_TotalScaleUnit);
            }
        }

        /// <summary>
        /// Status messages go through the owning meter; without a meter they are dropped.
        /// </summary>
        protected void ShowStatusText(string p)
        {
            if (this.meter != null)
            {
                this.meter.ShowStatusText(p);
            }
        }

        /// <summary>
        /// Replaces basicStatusList with one DataItem for each entry Global.getReadParamList
        /// produces from myParams; an empty result leaves the list empty.
        /// </summary>
        public void LoadMeterBasicStatusList(string[] myParams)
        {
            this.basicStatusList.Clear();

            List<ReadModel> listParam = Global.getReadParamList(myParams);

            DataItem dataItem = null;

            for (int i = 0; i < listParam.Count; i++)
            {
                // Uses the six-argument DataItem constructor, so each item also starts with the
                // result the parameter entry carries.
                dataItem = new DataItem(listParam[i].getName(), listParam[i].getObis(), listParam[i].getClassid(), listParam[i].getAttribute(), listParam[i].getRegistertype(), listParam[i].getResult());

                this.basicStatusList.Add(dataItem);
            }
        }

        /// <summary>
        /// Reads basicStatusList one item at a time; each item reads and parses its own unit.
        /// Exceptions are not caught here, so a failure stops the loop and leaves later items
        /// unread.
        /// </summary>
        public void readMeterBasicStatusList(DLMSOperator dlmsoper)
        {
            DataItem tempDataItem = new DataItem();

            for (int i = 0; i < this.basicStatusList.Count; i++)
            {
                this.basicStatusList[i].ReadAndParseUnit(dlmsoper);
            }
        }

        /// <summary>
        /// Loads every field from an HHU record; a null record changes nothing. Any null field in
        /// the record replaces the "--" default with null.
        /// </summary>
        public void CopyFromHHU(PublicClass.MeterBasicStatusData meterBasicStatusData)
        {
            if (meterBasicStatusData != null)
            {
                // Voltage, current, power and power factor are copied for all three phases no
                // matter what issp is.
                this._VA = meterBasicStatusData.sVoltageA;
                this._VB = meterBasicStatusData.sVoltageB;
                this._VC = meterBasicStatusData.sVoltageC;

                this._IA = meterBasicStatusData.sCurrentA;
                this._IB = meterBasicStatusData.sCurrentB;
                this._IC = meterBasicStatusData.sCurrentC;

                this._P_FA = meterBasicStatusData.sPlusActivepowerA;
                this._P_FB = meterBasicStatusData.sPlusActivepowerB;
                this._P_FC = meterBasicStatusData.sPlusActivepowerC;
                this._P_FT = meterBasicStatusData.sTotalActivepower;

                this._Q_FA = meterBasicStatusData.sPlusReactivepowerA;
                this._Q_FB = meterBasicStatusData.sPlusReactivepowerB;
                this._Q_FC = meterBasicStatusData.sPlusReactivepowerC;
                this._Q_FT = meterBasicStatusData.sTotalPlusReactivepower;

                this._P_RA = meterBasicStatusData.sNegativeActivepowerA;
                this._P_RB = meterBasicStatusData.sNegativeActivepowerB;
                this._P_RC = meterBasicStatusData.sNegativeActivepowerC;
                this._P_RT = meterBasicStatusData.sTotalNegativeActivepower;

                this._Q_RA = meterBasicStatusData.sNegativeReactivepowerA;
                this._Q_RB = meterBasicStatusData.sNegativeReactivepowerB;
                this._Q_RC = meterBasicStatusData.sNegativeReactivepowerC;
                this._Q_RT = meterBasicStatusData.sTotalNegativeReactivepower;

                this._Pf_A = meterBasicStatusData.sPowerfactorA;
                this._Pf_B = meterBasicStatusData.sPowerfactorB;
                this._Pf_C = meterBasicStatusData.sPowerfactorC;
                this._Pf_T = meterBasicStatusData.sTotalPowerfactor;

                this._S_FA = meterBasicStatusData.sPlusApparentpowerA;
                this._S_FB = meterBasicStatusData.sPlusApparentpowerB;
                this._S_FC = meterBasicStatusData.sPlusApparentpowerC;
                this._S_FT = meterBasicStatusData.sTotalPlusApparentpower;
                this._S_RA = meterBasicStatusData.sNegativeApparentpowerA;
                this._S_RB = meterBasicStatusData.sNegativeApparentpowerB;
                this._S_RC = meterBasicStatusData.sNegativeApparentpowerC;
                this._S_RT = meterBasicStatusData.sTotalNegativeApparentpower;
                // Billing, frequency, energy totals and counters come next, copied the same way
                // for every meter type.
                this._billdate = meterBasicStatusData.sBillingDate;
                this._billcnt = meterBasicStatusData.sCumulativeBillingCount;
                this._Freq = meterBasicStatusData.sFrequency;
                this._kVAh = meterBasicStatusData.sCumulativeEnergykVAh;
                this._kvarh_Lag = meterBasicStatusData.sCumulativeEnergykvarhLag;
                this._kvarh_Lead = meterBasicStatusData.sCumulativeEnergykvarhLead;
                this._kwh = meterBasicStatusData.sCumulativeEnergykWh;
                this._pgcnt = meterBasicStatusData.sCumulativeProgrammingCount;
                this._pwfailcnt = meterBasicStatusData.sNumberofPowerFailures;
                this._pwfaildur = meterBasicStatusData.sCumulativePowerFailureDuration;
                this._tprcnt = meterBasicStatusData.sCumulativeTamperCount;

                // The five energy registers read by the Sapphire/TuNa and Shark paths.
                this.activeEnergy = meterBasicStatusData.sActiveEnergy;
                this.importActiveEnergy = meterBasicStatusData.sImportActiveEnergy;
                this.exportActiveEnergy = meterBasicStatusData.sExportActiveEnergy;
                this.importReactiveEnergy = meterBasicStatusData.sImportReactiveEnergy;
                this.exportReactiveEnergy = meterBasicStatusData.sExportReactiveEnergy;

                // These go through properties, but the properties just set the same fields, so the
                // result matches a direct field write.
                this.CurrentEnergyTariff = meterBasicStatusData.sCurrentEnergyTariff;
                this.CurrentDemandTariff = meterBasicStatusData.sCurrentDemandTariff;
                this.EnergyReverseCount = meterBasicStatusData.sEnergyReverseCount;
                this.PowerFailCount = meterBasicStatusData.sPowerFailCount;

                this.measureChnlStatus = meterBasicStatusData.sMeasureChnlStatus;

                // India Ivory records carry the single totals in the phase A power slots, so the same
                // source fields are copied into PlusReactivePower and PlusActivePower as well.
                if (Global.metertype == EN_MeterType.Mt_India
                    && Global.meterSubType == EN_MeterSubType.ms_Ivory)
                {
                    this.PlusReactivePower = meterBasicStatusData.sPlusReactivepowerA;
                    this.PlusActivePower = meterBasicStatusData.sPlusActivepowerA;
                    this.currentNPhase = meterBasicStatusData.sCurrentN;
                }

                // For Sapphire Diamond the list DataItems are also updated, so views built from
                // ReadWithList results show the loaded record. CopyToHHU reverses this mapping.
                if (Global.metertype == EN_MeterType.Mt_Sapphire
                    && Global.meterSubType == EN_MeterSubType.ms_Diamond)
                {
                    // Tariffs, counters and the five energy registers map one to one onto their
                    // list items.
                    this.currentEnergyTariff.Result = this.CurrentEnergyTariff;
                    this.currentDemandTariff.Result = this.CurrentDemandTariff;
                    this.energyReverseCount.Result = this.EnergyReverseCount;
                    this.powerFailCount.Result = this.PowerFailCount;
                    this.measureChnlStatusList.Result = this.MeasureChnlStatus;
                    this.activeEnergyForList.Result = this.ActiveEnergy;
                    this.importActiveEnergyForList.Result = this.ImportActiveEnergy;
                    this.exportActiveEnergyForList.Result = this.ExportActiveEnergy;
                    this.importReactiveEnergyForList.Result = this.ImportReactiveEnergy;
                    this.exportReactiveEnergyForList.Result = this.ExportReactiveEnergy;
                    this.fRequency.Result = this._Freq;

                    // Totals and per-phase values go into the value items only; the scaler-unit
                    // items are not touched.
                    this.PlusP_Total.Result = this._P_FT;
                    this.PlusQ_Total.Result = this.Q_FT;
                    this.PlusS_Total.Result = this.S_FT;
                    this.NegtiveP_Total.Result = this._P_RT;
                    this.NegtiveQ_Total.Result = this.Q_RT;
                    this.NegtiveS_Total.Result = this.S_RT;

                    this.U_L1.Result = this._VA;
                    this.I_L1.Result = this._IA;
                    this.Pf_L1.Result = this._Pf_A;
                    this.PlusP_L1.Result = this._P_FA;
                    this.PlusP_L2.Result = this._P_FB;
                    this.PlusP_L3.Result = this._P_FC;

                    this.PlusQ_L1.Result = this._Q_FA;
                    this.PlusQ_L2.Result = this._Q_FB;
                    this.PlusQ_L3.Result = this._Q_FC;

                    this.PlusS_L1.Result = this._S_FA;
                    this.PlusS_L2.Result = this._S_FB;
                    this.PlusS_L3.Result = this._S_FC;

                    this.NegtiveP_L1.Result = this._P_RA;
                    this.NegtiveP_L2.Result = this._P_RB;
                    this.NegtiveP_L3.Result = this._P_RC;

                    this.NegtiveQ_L1.Result = this._Q_RA;
                    this.NegtiveQ_L2.Result = this._Q_RB;
                    this.NegtiveQ_L3.Result = this._Q_RC;

                    this.NegtiveS_L1.Result = this._S_RA;
                    this.NegtiveS_L2.Result = this._S_RB;
                    this.NegtiveS_L3.Result = this._S_RC;

                    this.U_L2.Result = this._VB;
                    this.U_L3.Result = this._VC;
                    this.I_L2.Result = this._IB;
                    this.I_L3.Result = this._IC;
                    this.Pf_L2.Result = this._Pf_B;
                    this.Pf_L3.Result = this._Pf_C;
                    this.Pf_Total.Result = this._Pf_T;
                }

                // Runs after the fixed fields, replacing basicStatusList from the record's
                // extended list.
                CopyExtendedListFromHHU(meterBasicStatusData.meterDataObjectList);
            }
        }

        /// <summary>
        /// Replaces basicStatusList with one DataItem per record entry. If either list is null,
        /// basicStatusList is left as it was, not cleared.
        /// </summary>
        private void CopyExtendedListFromHHU(List<MeterDataObject> meterDataList)
        {
            if (this.basicStatusList != null && meterDataList != null)
            {
                // Clearing first means the list holds exactly the record's entries afterwards, in
                // the record's order.
                this.basicStatusList.Clear();

                foreach (MeterDataObject mdObj in meterDataList)
                {
                    // Only name, OBIS and result are set; the class id, attribute and register
                    // type are not filled in here.
                    DataItem item = new DataItem();
                    item.Name = mdObj.Description;
                    item.OBIS = mdObj.OBIS;
                    item.Result = mdObj.Val;

                    this.basicStatusList.Add(item);
                }
            }
        }

        /// <summary>
        /// Writes every field into the HHU record; a null record changes nothing. Fields never read
        /// keep "--" and are written out as "--".
        /// </summary>
        public void CopyToHHU(PublicClass.MeterBasicStatusData meterBasicStatusData)
        {
            if (meterBasicStatusData != null)
            {
                // For Sapphire Diamond the fields are first refreshed from the list item Results,
                // since ReadWithList stores its results only in those DataItems.
                if (Global.metertype == EN_MeterType.Mt_Sapphire
                    && Global.meterSubType == EN_MeterSubType.ms_Diamond)
                {
                    // Setting these properties first means the record writes below pick up the
                    // list values.
                    this.CurrentEnergyTariff = this.currentEnergyTariff.Result;
                    this.CurrentDemandTariff = this.currentDemandTariff.Result;
                    this.EnergyReverseCount = this.energyReverseCount.Result;
                    this.PowerFailCount = this.powerFailCount.Result;
                    this.MeasureChnlStatus = this.measureChnlStatusList.Result;
                    this.ActiveEnergy = this.activeEnergyForList.Result;
                    this.ImportActiveEnergy = this.importActiveEnergyForList.Result;
                    this.ExportActiveEnergy = this.exportActiveEnergyForList.Result;
                    this.ImportReactiveEnergy = this.importReactiveEnergyForList.Result;
                    this.ExportReactiveEnergy = this.exportReactiveEnergyForList.Result;
                    this._Freq = this.fRequency.Result;

                    this._P_FT = this.PlusP_Total.Result;
                    this._Q_FT = this.PlusQ_Total.Result;
                    this._S_FT = this.PlusS_Total.Result;
                    this._P_RT = this.NegtiveP_Total.Result;
                    this._Q_RT = this.NegtiveQ_Total.Result;
                    this._S_RT = this.NegtiveS_Total.Result;

                    this._VA = this.U_L1.Result;
                    this._IA = this.I_L1.Result;
                    this._Pf_A = this.Pf_L1.Result;
                    this._P_FA = this.PlusP_L1.Result;
                    this._P_FB = this.PlusP_L2.Result;
                    this._P_FC = this.PlusP_L3.Result;

                    this._Q_FA = this.PlusQ_L1.Result;
                    this._Q_FB = this.PlusQ_L2.Result;
                    this._Q_FC = this.PlusQ_L3.Result;

                    this._S_FA = this.PlusS_L1.Result;
                    this._S_FB = this.PlusS_L2.Result;
                    this._S_FC = this.PlusS_L3.Result;

                    this._P_RA = this.NegtiveP_L1.Result;
                    this._P_RB = this.NegtiveP_L2.Result;
                    this._P_RC = this.NegtiveP_L3.Result;

                    this._Q_RA = this.NegtiveQ_L1.Result;
                    this._Q_RB = this.NegtiveQ_L2.Result;
                    this._Q_RC = this.NegtiveQ_L3.Result;

                    this._S_RA = this.NegtiveS_L1.Result;
                    this._S_RB = this.NegtiveS_L2.Result;
                    this._S_RC = this.NegtiveS_L3.Result;

                    this._VB = this.U_L2.Result;
                    this._VC = this.U_L3.Result;
                    this._IB = this.I_L2.Result;
                    this._IC = this.I_L3.Result;
                    this._Pf_B = this.Pf_L2.Result;
                    this._Pf_C = this.Pf_L3.Result;
                    this._Pf_T = this.Pf_Total.Result;
                }

                // voltage/current
                meterBasicStatusData.sVoltageA = this._VA;
                // Phase B and C are written even for single-phase meters; they then carry "--" or
                // an older value.
                meterBasicStatusData.sVoltageB = this._VB;
                meterBasicStatusData.sVoltageC = this._VC;

                meterBasicStatusData.sCurrentA = this._IA;
                meterBasicStatusData.sCurrentB = this._IB;
                meterBasicStatusData.sCurrentC = this._IC;

                //active power
                meterBasicStatusData.sPlusActivepowerA = this._P_FA;
                meterBasicStatusData.sPlusActivepowerB = this._P_FB;
                meterBasicStatusData.sPlusActivepowerC = this._P_FC;
                meterBasicStatusData.sTotalActivepower = this._P_FT;

                //Reactive power
                meterBasicStatusData.sPlusReactivepowerA = this._Q_FA;
                meterBasicStatusData.sPlusReactivepowerB = this._Q_FB;
                meterBasicStatusData.sPlusReactivepowerC = this._Q_FC;
                meterBasicStatusData.sTotalPlusReactivepower = this._Q_FT;

                // negative active power
                meterBasicStatusData.sNegativeActivepowerA = this._P_RA;
                meterBasicStatusData.sNegativeActivepowerB = this._P_RB;
                meterBasicStatusData.sNegativeActivepowerC = this._P_RC;
                meterBasicStatusData.sTotalNegativeActivepower = this._P_RT;

                // negative Reactive power
                meterBasicStatusData.sNegativeReactivepowerA = this._Q_RA;
                meterBasicStatusData.sNegativeReactivepowerB = this._Q_RB;
                meterBasicStatusData.sNegativeReactivepowerC = this._Q_RC;
                meterBasicStatusData.sTotalNegativeReactivepower = this._Q_RT;

                // PF
                meterBasicStatusData.sPowerfactorA = this._Pf_A;
                meterBasicStatusData.sPowerfactorB = this._Pf_B;
                meterBasicStatusData.sPowerfactorC = this._Pf_C;
                meterBasicStatusData.sTotalPowerfactor = this._Pf_T;

                // apparent power
                meterBasicStatusData.sPlusApparentpowerA = this._S_FA;
                meterBasicStatusData.sPlusApparentpowerB = this._S_FB;
                meterBasicStatusData.sPlusApparentpowerC = this._S_FC;
                meterBasicStatusData.sTotalPlusApparentpower = this._S_FT;

                // negative apparent power
                meterBasicStatusData.sNegativeApparentpowerA = this._S_RA;
                meterBasicStatusData.sNegativeApparentpowerB = this._S_RB;
                meterBasicStatusData.sNegativeApparentpowerC = this._S_RC;
                meterBasicStatusData.sTotalNegativeApparentpower = this._S_RT;

                //billdate
                meterBasicStatusData.sBillingDate = this._billdate;

                // cumulative bill
                meterBasicStatusData.sCumulativeBillingCount = this._billcnt;

                // Frequency
                meterBasicStatusData.sFrequency = this._Freq;

                // total apparent energy
                meterBasicStatusData.sCumulativeEnergykVAh = this._kVAh;

                //total lag reactive energy
                meterBasicStatusData.sCumulativeEnergykvarhLag = this._kvarh_Lag;

                //total lead reactive energy
                meterBasicStatusData.sCumulativeEnergykvarhLead = this._kvarh_Lead;

                // total active energy
                meterBasicStatusData.sCumulativeEnergykWh = this._kwh;

                // cumulative programming count
                meterBasicStatusData.sCumulativeProgrammingCount = this._pgcnt;

                // Number of power failures
                meterBasicStatusData.sNumberofPowerFailures = this._pwfailcnt;

                //Cumulative power failure duration
                meterBasicStatusData.sCumulativePowerFailureDuration = this._pwfaildur;

                //Cumulative tamper count
                meterBasicStatusData.sCumulativeTamperCount = this._tprcnt;

                // The five energy registers; Ivory-style kWh and kvarh totals were written above
                // under separate record fields.
                meterBasicStatusData.sActiveEnergy = this.activeEnergy;
                meterBasicStatusData.sImportActiveEnergy = this.importActiveEnergy;
                meterBasicStatusData.sExportActiveEnergy = this.exportActiveEnergy;
                meterBasicStatusData.sImportReactiveEnergy = this.importReactiveEnergy;
                meterBasicStatusData.sExportReactiveEnergy = this.exportReactiveEnergy;

                // Tariff and counter strings are written for every meter type, even ones whose
                // path never reads them.
                meterBasicStatusData.sCurrentEnergyTariff = this.CurrentEnergyTariff;
                meterBasicStatusData.sCurrentDemandTariff = this.CurrentDemandTariff;
                meterBasicStatusData.sEnergyReverseCount = this.EnergyReverseCount;
                meterBasicStatusData.sPowerFailCount = this.PowerFailCount;

                meterBasicStatusData.sMeasureChnlStatus = this.measureChnlStatus;

                // India reads no phase A power, so for India these two overwrite the phase A
                // power written above and the record's phase A slots hold the single total values.
                if (Global.metertype == EN_MeterType.Mt_India)
                {
                    meterBasicStatusData.sPlusActivepowerA = this.PlusActivePower;
                    meterBasicStatusData.sPlusReactivepowerA = this.PlusReactivePower;
                }

                // Neutral current is written for every meter type, though CopyFromHHU reads it
                // back only for India Ivory.
                meterBasicStatusData.sCurrentN = this.currentNPhase;

                // The record's extended list is rebuilt from basicStatusList last.
                CopyExtendedListToHHU(meterBasicStatusData.meterDataObjectList);
            }
        }

        /// <summary>
        /// Rebuilds the caller's list in place from basicStatusList. The record's list object is
        /// cleared and reused, not replaced, and nothing happens if either list is null.
        /// </summary>
        private void CopyExtendedListToHHU(List<MeterDataObject> meterDataList)
        {
            if (this.basicStatusList != null && meterDataList != null)
            {
                // Entries already in the record's list are discarded, so the record ends up
                // mirroring basicStatusList exactly.
                meterDataList.Clear();

                // Only name, OBIS and result are exported for each item.
                foreach (DataItem datItem in this.basicStatusList)
                {
                    MeterDataObject mdObj = new MeterDataObject();
                    mdObj.Description = datItem.Name;
                    mdObj.OBIS = datItem.OBIS;
                    mdObj.Val = datItem.Result;

                    meterDataList.Add(mdObj);
                }
            }
        }

        /// <summary>
        /// Each helper below passes this object's current progress callback to its sub-object
        /// before calling it, and does nothing if the sub-object was not created for this meter
        /// type.
        /// </summary>
        internal void ReadMeterInfo(DLMSOperator dlmsoper)
        {
            if (this.meterInfo != null)
            {
                this.meterInfo.onDelegateProgress = this.onDelegateProgress;
                this.meterInfo.Read(dlmsoper);
            }
        }

        /// <summary>
        /// Only Amber and Opal meters have a GPRS network object; for others this call does
        /// nothing.
        /// </summary>
        internal void ReadGprsNetworkInfo(DLMSOperator dlmsoper)
        {
            if (this.gprsNetInfoObj != null)
            {
                this.gprsNetInfoObj.onDelegateProgress = this.onDelegateProgress;
                this.gprsNetInfoObj.Read(dlmsoper);
            }
        }

        /// <summary>
        /// Full register read; ReadEnergyInfo below calls ReadEnergy on the same object.
        /// </summary>
        internal void ReadRegisterInfo(DLMSOperator dlmsoper)
        {
            if (this.registerinfo != null)
            {
                this.registerinfo.onDelegateProgress = this.onDelegateProgress;
                this.registerinfo.Read(dlmsoper);
            }
        }

        /// <summary>
        /// Maximum demand read, available only on Amber and Opal.
        /// </summary>
        internal void ReadDemandMaxInfo(DLMSOperator dlmsoper)
        {
            if (this.demandmaxinfo != null)
            {
                this.demandmaxinfo.onDelegateProgress = this.onDelegateProgress;
                this.demandmaxinfo.Read(dlmsoper);
            }
        }

        internal void WriteDemandInfo(DLMSOperator dlmsoper)
        {
            if (this.demandinfo != null)
            {
                this.demandinfo.onDelegateProgress = this.onDelegateProgress;
            }
        }

        /// <summary>
        /// The basic status values are read-only on the meter, so there is nothing to set: always false.
        /// </summary>
        public bool Set(DLMSOperator dlmsoper)
        {
            return false;
        }

        /// <summary>
        /// Passes the call to SetNumberOfPeriods on the demand object; only Amber and Opal have
        /// one, so on other meters it does nothing.
        /// </summary>
        internal void SetDemandInfo(DLMSOperator dlmsoper)
        {
            if (this.demandinfo != null)
            {
                this.demandinfo.onDelegateProgress = this.onDelegateProgress;
                this.demandinfo.SetNumberOfPeriods(dlmsoper);
            }
        }

        /// <summary>
        /// Demand read, available only on Amber and Opal.
        /// </summary>
        internal void ReadDemandInfo(DLMSOperator dlmsoper)
        {
            if (this.demandinfo != null)
            {
                this.demandinfo.onDelegateProgress = this.onDelegateProgress;
                this.demandinfo.Read(dlmsoper);
            }
        }

        /// <summary>
        /// The M-Bus object exists for every meter built with the one-argument constructor, so this
        /// read runs for all types.
        /// </summary>
        internal void ReadMBusInfo(DLMSOperator dlmsoper)
        {
            if (this.mbusInfo != null)
            {
                this.mbusInfo.onDelegateProgress = this.onDelegateProgress;
                this.mbusInfo.Read(dlmsoper);
            }
        }

        /// <summary>
        /// Other info read, available only on Amber and Opal.
        /// </summary>
        internal void ReadOtherInfo(DLMSOperator dlmsoper)
        {
            if (this.otherInfo != null)
            {
                this.otherInfo.onDelegateProgress = this.onDelegateProgress;
                this.otherInfo.Read(dlmsoper);
            }
        }

        /// <summary>
        /// Energy-only read from the register object, available only on Amber and Opal.
        /// </summary>
        internal void ReadEnergyInfo(DLMSOperator dlmsoper)
        {
            if (this.registerinfo != null)
            {
                this.registerinfo.onDelegateProgress = this.onDelegateProgress;
                this.registerinfo.ReadEnergy(dlmsoper);
            }
        }


        /// <summary>
        /// Unlike the other helpers, this one passes no progress callback before reading. The
        /// module exists only for Sapphire meters.
        /// </summary>
        internal void ReadCMInfo(DLMSOperator dlmsoper)
        {
            if (this.communicationModuleClass != null)
            {
                this.communicationModuleClass.Read(dlmsoper);
            }
        }

        /// <summary>
        /// Second M-Bus read through ReadMBus2 on the same M-Bus object, with the progress callback
        /// passed first.
        /// </summary>
        internal void ReadMBus2Info(DLMSOperator dlmsoper)
        {
            if (this.mbusInfo != null)
            {
                this.mbusInfo.onDelegateProgress = this.onDelegateProgress;
                this.mbusInfo.ReadMBus2(dlmsoper);
            }
        }
    }
}
