/*
 * Hosts the meter-setup editors behind a navigation tree and opens the editor that matches the
 * selected node. On Load, FillTreeView rebuilds the tree from the Sys_Config section of the XML
 * configuration. CheckVisible drops nodes that do not apply to the current meter, and for Mt_DiB
 * some nodes are coloured blue; each node's value attribute becomes its Tag. Selecting a node
 * parses that tag as an integer and looks it up in dicMethod, which InitMethodList fills from the
 * constructor with Show methods. Each Show method keeps one cached sub-form per field: it raises a
 * live one, or calls a New method that picks a form class from Global.metertype and the meter's
 * properties and builds it around the shared DLMS operator and a meter object, usually handing it
 * to SetForm before ShowForm. The meter, operator, log and data managers arrive through the
 * constructor and are passed on to the sub-forms that need them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Cydelin04Gprs;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.ClassTemplate.Jade;
using SmartSet.Forms.Commands;
using SmartSet.Forms.Configure.Amber;
using SmartSet.Forms.Configure.Crot;
using SmartSet.Forms.Configure.DiB;
using SmartSet.Forms.Configure.TALDAVIO;
using SmartSet.Forms.Tallenor;
using SmartSet.Forms.Tallenor.ClassLib;
using SmartSet.Forms.Mars;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.Mars.Config;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using SmartSet.Forms.TUNA;
using SmartSet.UserOriented.Tuna;
using Utils;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Not partial, so treeView1, splitContainer1, pnl_Log, sl_meter, treeConfig, showType,
    /// ShowForm, SetForm, SetFormInTabPage, ShowStatusMessage, RecvSubFormMessageState,
    /// AddLogStatusButton and SaveOriginalTreeNodes, none of which is declared here, all come from
    /// ContainForm. This class adds the sub-form cache fields, the dispatch table and the per-model
    /// choice of editor.
    /// </summary>
    public class ConfigForm : ContainForm
    {
        /// <summary>
        /// Holds whichever display-list editor NewDispForm picks for the model; typed as BasicForm
        /// so the Tuna, Crot, Apus, IvoryHK, Tallenor and generic variants can all be stored in it.
        /// </summary>
        SmartSet.Common.Forms.BasicForm dispform;
        TariffForm tariffform;
        DemandForm demandform;
        ThreshForm thresholdform;
        PQParamForm pqparamform;
        LoadProfileParamForm profileform;
        CommLogForm commlogform;
        SmartSet.Forms.Commands.DateTimeForm datetimeform;
        MarsConfigClockForm marsConfigClockForm;
        MeterNOForm meternoform;
        DownloadForm downloadform;
        /// <summary>
        /// Used only for India meters of sub-type ms_Ivory, whose tariff-schedule node opens this
        /// form instead of the shared tariffform.
        /// </summary>
        SingleTariffForm singletariffform;
        /// <summary>
        /// Shared by two paths: India's simple demand-reset form and TuNa's billing-management form
        /// both cache here, so a live instance of either is what both paths raise.
        /// </summary>
        SimpleDemandResetForm simpledemandform;
        DemandManageForm demandmanageform;
        ProgramParamForm programparamform;
        MarsConfigSetForm marsConfigSetForm;
        /// <summary>
        /// Firmware upgrade editor for key 20; the FTP editor of key 330 uses the same generic
        /// class but its own field below, so the two keys never return each other's instance.
        /// </summary>
        SmartSet.Common.Forms.BasicForm updateFmform;
        SmartSet.Common.Forms.BasicForm updateFTPform;
        ImageTransferForm imageTransferForm;
        BatchSettingForm batchSettingForm;
        DiBPPParamSetForm diBPPParamSetForm;
        /// <summary>
        /// Built on meter.pqprofile with a generic profile form and a title set after creation.
        /// </summary>
        LoadProfileParamForm cydelinPowerQualityForm;
        AmberParamterConfig amberparamconfig;
        /// <summary>
        /// Shared by ShowAmberThresholdForm and ShowMensaLoadControl, so this field may hold an
        /// Amber threshold form or a Mensa load-control form.
        /// </summary>
        AmberThresholdForm amberThresholdForm;
        AmberSwitchSingleActionForm amberSwitchSingleActionForm;
        AmberStatusWordForm amberStatusWordForm;
        AmberDefineLoadProfileForm amberDefineLoadProfileForm;
        MBusClientSetupForm mBusClientSetupForm;
        AutoAnswerForm autoAnswerForm;
        MbusPortSetupForm mbusPortSetupForm;
        /// <summary>
        /// Three instances of the same push-setup form class, told apart by the meter object each
        /// is built on and the title assigned after SetForm.
        /// </summary>
        PushSetupForm pushSetupAlarmForm;
        PushSetupForm pushSetupSchedulerForm;
        PushSetupForm pushSetupCsdSmsForm;
        MessageHandleForm messageHandleForm;
        MBusSingleActionForm mbusSingleActionForm;
        /// <summary>
        /// Holds either the P1 port readout list or, for Mars, the automatic-scroll display form.
        /// </summary>
        MarsAutomaticForm p1PortReadoutListForm;
        /// <summary>
        /// Holds either the general display readout list or, for Mars, the manual-scroll display
        /// form.
        /// </summary>
        MarsManualForm generalDisplayReadoutListForm;
        /// <summary>
        /// Two separate readout-list editors reuse the Amber load-profile form class with all four
        /// bSet flags cleared.
        /// </summary>
        AmberDefineLoadProfileForm alternateDisplayReadoutListForm;
        AmberDefineLoadProfileForm serviceDisplayReadoutListForm;
        AmberScalerForm amberScalerForm;
        IECLocalPortSetupForm amberP0LocalPortSetupForm;
        RegisterMonitorForm amberRegisterMonitorForm;
        /// <summary>
        /// Typed MBusSingleActionForm but assigned a GPRSSingleActionForm by
        /// NewAmberGPRSSwitchSingleActionForm.
        /// </summary>
        MBusSingleActionForm amberGPRSSwitchSingleActionForm;
        ConfigObjForm configObjForm;
        PPPCHAPSecretForm pPPCHAPSecretForm;
        CDMAModemSetupForm cDMAModemSetupForm;
        CDMASlotCycleIndexForm cDMASlotCycleIndexForm;
        PHYRandomisationForm pHYRandomisationForm;
        EnterSleepModeStarttimeForm enterSleepModeStarttimeForm;
        MarsSecretForm marsSecretForm;
        MarsDemandLockForm marsDemandLockForm;
        SetupConfigForm setupConfigForm;
        S_FSKPhyMACSetupForm pLCRelatedForm;
        ExchangeKeyForm exchangeKeyForm;
        MetrologyForm metrologyForm;
        LoadControlForm loadControlForm;
        ConfigLogFileForm configLogFileForm;
        SoftwareSerialNOForm softwareSerialNOForm;
        MiscForm miscForm;
        DCUStatusWordForm dCUStatusWordForm;
        IecHdlcForm iecHdlcForm;
        TcpUdpSetupForm tcpUdpSetupForm;
        IPv4SetupForm iPv4SetupForm;
        IPv6SetupForm iPv6SetupForm;
        AlarmRegisterForm alarmRegisterForm;
        /// <summary>
        /// Both IHD fields use the same single-item form class, each built around one DataItem of
        /// its own.
        /// </summary>
        IHDPairingForm reestablishPDPDelayTimeForm;
        IHDPairingForm setMeterNumberToIHDForm;
        LionCommonReadSet emergeLimitForm;
        PakistanDisplayListForm pakDisplayListForm;
        /// <summary>
        /// Over- and under-voltage editors are PakistanThresholdForm instances stored in fields of
        /// the Amber threshold type.
        /// </summary>
        AmberThresholdForm pakOverVoltageForm;
        AmberThresholdForm pakUnderVoltageForm;
        CommonListWithStyleForm commListForm;
        IDISLoadControlForm idisLoadControlForm;
        TunaLoadControlForm tunaLoadControlForm;
        TunaConfigLogForm tunaConfigLogForm;
        TunaDemandIntegrationForm tunaDemandIntegrationForm;
        /// <summary>
        /// Holds a TunaLoadProfileConfigForm built on the power-quality profile, stored in the more
        /// general LoadProfileParamForm type.
        /// </summary>
        LoadProfileParamForm tunaPqLoadProfileForm;
        TunaModuleSettingForm tunaModuleSettingForm;
        TunaMeterSettingForm tunaMeterSettingForm;
        PaymentConfigForm paymentConfigForm;
        FundsFunctionalTables254Form fundsFunctionalTables254Form;
        ContractFunctionalParametersWithPaymentBillingForm contractFunctionalParametersWithPaymentBillingForm;
        DoryCroatiaCommonListForm doryCroatiaCommonListForm;
        PPPSetupForm pPPPSetupForm;
        CrotAccountForm crotAccountForm;
        TALDAVIOCommandBillingControlForm commandBillingControlForm;
        TALDAVIODisplayListForm taldaVioDisplayListForm;
        TALDAVIOTamperLimitForm taldaVioTamperLimitForm;
        TallenorTariffForm tallenorTariffForm;
        TallenorProgramableParamForm tallenorProgramableParamForm;
        TallenorEnergyLoadProfileConfigForm tallenorEnergyLoadProfileConfig;
        TallenorPowerLoadProfileConfigForm tallenorPowerLoadProfileConfig;
        TallenorSPPASerialNumberSetForm tallenorSPPASerialNumberConfig;
        TallenorDailyBillingDataConfigForm tallenorDailyBillingConfig;
        TallenorMonthlyBillingDataConfigForm tallenorMonthlyBillingConfig;
        /// <summary>
        /// Tallenor import configuration editor for key 298; built only when the meter is a
        /// TallenorMeterClass.
        /// </summary>
        TallenorImportConfigForm coocImportConfigForm;
        TallenorAssociationLNForm tallenorAssociationLnForm;
        /// <summary>
        /// Assigned only by NewCoocOtherConfigForm, so the cache check in
        /// ShowTallenorOtherConfigForm sees nothing but the Tallenor other-settings form.
        /// </summary>
        LayOutForm layOutForm;
        ApusEventLogForm apusEventLogsForm;
        Cydelin04LogFileConfigForm cydelin04LogFileConfigForm;
        /// <summary>
        /// A second single-item LayOutForm, for key 325, kept apart from layOutForm and
        /// marsIecHdlcSetupForm.
        /// </summary>
        LayOutForm OtherParametersForm;
        ScriptTableForm GlobalMeterResetForm;
        /// <summary>
        /// Debug clock editor for key 255, separate from datetimeform so it never changes the tab
        /// state of the keys 13 and 14 editor.
        /// </summary>
        DateTimeForm debugDateTimeForm;
        MarsAlarmStatusSeting marsAlarmsStatusFrom;
        MarsPowerQualityConfig marsPowerQualityForm;
        MarsProgramableParameter marsProgramParameter;
        AssociationLNForm associationLNForm;
        AssociationLN_SetKey3_MarsForm associationLN_SetKey3_MarsForm;
        MarsGprsModemSetupForm marsGprsModemSetup;
        MarsConfigurationTableForm marsConfigurationTableForm;
        MarsConfigurationTableHistoryForm marsConfigurationTableHistoryForm;
        PowerFailTimeThreshold marsPowerFailTimeThreshold;
        MarsPowerFailForm marsPowerFailForm;
        MarsGSMFlagForm marsGSMFlagForm;
        MarsFilterBillingForm marsFilterBillingForm;
        MensaLoadControlsForm mensaLoadControlForm;
        MensaProgramableForm mensaProgramableForm;
        MensaSingleActiontForm mensaSingleActionForm;
        MensaBillingScriptForm mensaBillingScriptForm;
        DigitalPPDCPqProfileConfigForm digitalPQLoadProfileConfigForm;
        DirectPduForm directPduForm;
        /// <summary>
        /// Third LayOutForm field; it edits only the inter-octet timeout and is unrelated to
        /// iecHdlcForm.
        /// </summary>
        LayOutForm marsIecHdlcSetupForm;
        MarsReachability_Server_InfoForm marsReachability_Server_InfoForm;

        /// <summary>
        /// May be null: most New methods test it before building, and those that do not,
        /// dereference it or pass it on as is.
        /// </summary>
        protected MeterClass meter = null;
        /// <summary>
        /// Maps the integer in a tree node's Tag to the Show method that opens its editor; filled
        /// once from the constructor and read by treeView1_AfterSelect.
        /// </summary>
        protected Dictionary<int, MethodEvent> dicMethod = new Dictionary<int, MethodEvent>();
        /// <summary>
        /// Indexes whose tree nodes are painted blue by SetTreeNodeColor; filled by
        /// InitConfigIndexList before Load builds the tree.
        /// </summary>
        private List<int> configIndexList = new List<int>();
        /// <summary>
        /// Passed only to CommLogForm, which shows the communication log.
        /// </summary>
        BLL.LogManager log = null;
        /// <summary>
        /// The DLMS operator handed to nearly every sub-form; the forms use it instead of opening
        /// their own link.
        /// </summary>
        protected BLL.DLMSOperator dlmsoper = null;
        /// <summary>
        /// This and meterdatamanager are passed only to the download form built by
        /// NewDownloadHHUForm.
        /// </summary>
        DataExchange_PC.PC_ConfigManager pcconfigmanager = null;
        DataExchange_PC.MeterDataManager meterdatamanager = null;
        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region 构造函数
        /// <summary>
        /// Skips InitializeComponent and both lookup lists, so a form built this way has no tree
        /// event wiring and an empty dicMethod, and every selection would find no method.
        /// </summary>
        public ConfigForm()
        {
        }
        /// <summary>
        /// The order here matters. InitializeComponent must run first so treeView1 and the other
        /// designer controls exist. treeConfig must be set before the Load event, because FillTreeView
        /// reads it there. Both lookup lists are filled before Load, so the tree can be coloured
        /// and selections dispatched.
        /// </summary>
        public ConfigForm(MeterClass _meter, BLL.DLMSOperator _dlmsoper, BLL.LogManager _log,
            DataExchange_PC.PC_ConfigManager _pcconfigmanager, XMLConfig _treeconfig, DataExchange_PC.MeterDataManager _meterdatamanager)
        {
            InitializeComponent();
            this.meter = _meter;
            this.dlmsoper = _dlmsoper;
            this.log = _log;
            this.pcconfigmanager = _pcconfigmanager;
            this.meterdatamanager = _meterdatamanager;
            this.treeConfig = _treeconfig;
            showType = EN_ShowType.ST_Set;
            AddLogStatusButton();
            InitConfigIndexList();
            InitMethodList();
            Global.InitFormLanguage(this);
        }
        #endregion
        //添加方法
        protected override void InitMethodList()
        {
            // Keys are the numeric value attributes of the tree's nodes. Dictionary.Add throws
            // ArgumentException on a repeated key, so each key may appear only once here, though
            // two keys may share one method, as 35 and 313 do. A key with no entry, such as 4 to 7
            // or 308, makes its node do nothing when selected.
            if (dicMethod != null)
            {
                dicMethod.Add(0, new MethodEvent(ShowDisplistForm));
                dicMethod.Add(1, new MethodEvent(ShowTariffSchedule));
                dicMethod.Add(2, new MethodEvent(ShowHolidayList));
                dicMethod.Add(3, new MethodEvent(ShowDefaultTariff));
                dicMethod.Add(8, new MethodEvent(ShowBillingManagementForm));
                dicMethod.Add(9, new MethodEvent(ShowAnyThresholdForm));
                dicMethod.Add(10, new MethodEvent(ShowPQParamForm));
                dicMethod.Add(11, new MethodEvent(ShowProfileParamForm));
                dicMethod.Add(12, new MethodEvent(ShowCommLogForm));
                dicMethod.Add(13, new MethodEvent(ShowDateTimeForm));
                dicMethod.Add(14, new MethodEvent(ShowDaylightSavingForm));
                dicMethod.Add(15, new MethodEvent(ShowMeterNoForm));
                dicMethod.Add(16, new MethodEvent(ShowDownloadHHUForm));
                dicMethod.Add(17, new MethodEvent(ShowDemandManageForm));
                dicMethod.Add(18, new MethodEvent(ShowParmSetForm));
                dicMethod.Add(19, new MethodEvent(ShowConfigListForm));
                dicMethod.Add(20, new MethodEvent(ShowUpdateFirmwareForm));
                dicMethod.Add(21, new MethodEvent(ShowSwitchSingleActionForm));
                dicMethod.Add(22, new MethodEvent(ShowAmberStatusWordForm));
                dicMethod.Add(23, new MethodEvent(ShowSetupConfigForm));
                dicMethod.Add(24, new MethodEvent(ShowPLCRelatedForm));
                dicMethod.Add(25, new MethodEvent(ShowExchangeKeyForm));
                dicMethod.Add(26, new MethodEvent(ShowMetrologyForm));
                dicMethod.Add(27, new MethodEvent(ShowSoftSerialNo));

                dicMethod.Add(28, new MethodEvent(ShowAmberDefinedProfileForm));
                dicMethod.Add(29, new MethodEvent(ShowLoadControlForm));
                dicMethod.Add(30, new MethodEvent(ShowConfigLogFileForm));
                dicMethod.Add(31, new MethodEvent(ShowMiscForm));
                dicMethod.Add(32, new MethodEvent(ShowBatchSettingForm));
                dicMethod.Add(33, new MethodEvent(ShowMBusClientSetupForm));
                dicMethod.Add(34, new MethodEvent(ShowDCUStatusWordForm));
                dicMethod.Add(35, new MethodEvent(ShowIecHdlcSetupForm));
                dicMethod.Add(36, new MethodEvent(ShowAutoAnswerForm));
                dicMethod.Add(37, new MethodEvent(ShowMBusPortSetupForm));
                dicMethod.Add(38, new MethodEvent(ShowPushSetupAlarmForm));
                dicMethod.Add(39, new MethodEvent(ShowMessageHandlerForm));
                dicMethod.Add(40, new MethodEvent(ShowMBusSingleActionForm));
                dicMethod.Add(41, new MethodEvent(ShowTcpUdpSetupForm));
                dicMethod.Add(42, new MethodEvent(ShowP1PortReadoutListForm));
                dicMethod.Add(43, new MethodEvent(ShowGeneralDisplayReadoutListForm));
                dicMethod.Add(44, new MethodEvent(ShowAlternateDisplayReadoutListForm));
                dicMethod.Add(45, new MethodEvent(ShowServiceDisplayReadoutListForm));
                dicMethod.Add(46, new MethodEvent(ShowIPv4SetupForm));
                dicMethod.Add(47, new MethodEvent(ShowScalerUnitForm));
                dicMethod.Add(48, new MethodEvent(ShowP0LocalPortSetupForm));
                dicMethod.Add(49, new MethodEvent(ShowPushSetupSchedulerForm));
                dicMethod.Add(50, new MethodEvent(ShowPushSetupCsdSmsForm));
                dicMethod.Add(51, new MethodEvent(ShowAmberRegisterMonitorForm));
                dicMethod.Add(52, new MethodEvent(ShowOverVoltageForm));
                dicMethod.Add(53, new MethodEvent(ShowUnderVoltageForm));
                dicMethod.Add(54, new MethodEvent(ShowGPRSSwitchSingleActionForm));
                dicMethod.Add(55, new MethodEvent(ShowAlarmRegisterForm));
                dicMethod.Add(56, new MethodEvent(ShowReestablishPDPDelayTimeForm));
                dicMethod.Add(57, new MethodEvent(ShowSetMeterNumberToIHDForm));
                dicMethod.Add(58, new MethodEvent(ShowSetDeviceIDForm));
                dicMethod.Add(59, new MethodEvent(ShowDemandIntegrationForm));
                dicMethod.Add(60, new MethodEvent(ShowIHDModuleSettingForm));
                dicMethod.Add(61, new MethodEvent(ShowIHDMeterSettingForm));
                dicMethod.Add(62, new MethodEvent(ShowPaymentFunctionalParamForm));
                dicMethod.Add(63, new MethodEvent(ShowFundsFunctionalTableForm));
                dicMethod.Add(64, new MethodEvent(ShowConstructFunctionalParamForm));
                dicMethod.Add(65, new MethodEvent(ShowSubMeterConfigureForm));
                dicMethod.Add(66, new MethodEvent(ShowPPPSetupForm));
                dicMethod.Add(67, new MethodEvent(ShowCommandBillingControlForm));
                dicMethod.Add(68, new MethodEvent(ShowTALDAVIODisplayControlForm));
                dicMethod.Add(69, new MethodEvent(ShowTALDAVIOTamperLimitForm));
                dicMethod.Add(70, new MethodEvent(ShowPrepayAccountForm));
                dicMethod.Add(71, new MethodEvent(ShowConfigObjForm));
                dicMethod.Add(72, new MethodEvent(ShowPPPCHAPSecretForm));
                dicMethod.Add(73, new MethodEvent(ShowCDMAModemSetupForm));
                dicMethod.Add(74, new MethodEvent(ShowCDMASlotCycleIndexForm));
                dicMethod.Add(75, new MethodEvent(ShowPHYRandomisationForm));
                dicMethod.Add(76, new MethodEvent(ShowIPv6SetupForm));
                // Key 255 opens a debug clock editor with its own field, apart from the date-time
                // form of keys 13 and 14.
                dicMethod.Add(255, new MethodEvent(ShowDebugDateTimeForm));
                #region coco的新节点
                // Keys from 289 upward belong to the model-specific editors; the numbering has
                // gaps, and the lookup depends on the key alone, not on the order of these Add
                // calls.
                dicMethod.Add(289, new MethodEvent(ShowEnergyLoadProfileConfig));
                dicMethod.Add(290, new MethodEvent(ShowPowerLoadProfileConfig));
                dicMethod.Add(291, new MethodEvent(ShowSPPASerialConfig));
                dicMethod.Add(292, new MethodEvent(ShowMarsAlarmStatusConfig));
                dicMethod.Add(293, new MethodEvent(ShowMarsPowerQualityConfig));
                dicMethod.Add(294, new MethodEvent(ShowTallenorDailyBillingConfig));
                dicMethod.Add(295, new MethodEvent(ShowTallenorMonthlyBillingConfig));
                dicMethod.Add(296, new MethodEvent(ShowMarsProgramableParameter));
                dicMethod.Add(297, new MethodEvent(ShowCydelin04LogFileConfigForm));
                dicMethod.Add(298, new MethodEvent(ShowTallenorImportConfigForm));

                dicMethod.Add(299, new MethodEvent(ShowEnterSleepModeStarttimeForm));

                dicMethod.Add(300, new MethodEvent(ShowAssociationLNForm));

                dicMethod.Add(301, new MethodEvent(ShowMensaProgramableForm));
                dicMethod.Add(302, new MethodEvent(ShowMensaSingleActionForm));
                dicMethod.Add(303, new MethodEvent(ShowMensaBillingScriptForm));
                dicMethod.Add(304, new MethodEvent(ShowMarsGprsModemSetuoForm));
                dicMethod.Add(305, new MethodEvent(ShowTallenorAssociationLNForm));
                dicMethod.Add(306, new MethodEvent(ShowMarsConfigurationTableForm));
                dicMethod.Add(307, new MethodEvent(ShowMarsConfigurationTableHistoryForm));
                dicMethod.Add(309, new MethodEvent(ShowPowerFailTimeThreashold));
                dicMethod.Add(310, new MethodEvent(ShowPowerFailForm));
                dicMethod.Add(311, new MethodEvent(ShowBillingSetupForm));
                // Same method as key 35, so both nodes open and raise the same iecHdlcForm
                // instance.
                dicMethod.Add(313, new MethodEvent(ShowIecHdlcSetupForm));
                dicMethod.Add(314, new MethodEvent(ShowMarsSecretForm));
                dicMethod.Add(315, new MethodEvent(ShowMarsDemandForm));
                // Added after 313 to 315; insertion order has no effect on dictionary lookup.
                dicMethod.Add(312, new MethodEvent(ShowMarsAllCfgForm));

                dicMethod.Add(316, new MethodEvent(ShowLionEmergeLimitForm));
                dicMethod.Add(321, new MethodEvent(ShowGSMFlagForm));
                dicMethod.Add(322, new MethodEvent(ShowTallenorOtherConfigForm));
                dicMethod.Add(323, new MethodEvent(ShowAssociationLN_SetKey3_MarsForm));
                dicMethod.Add(324, new MethodEvent(ShowDirectPduForm));
                dicMethod.Add(325, new MethodEvent(ShowOtherParametersForm));
                dicMethod.Add(326, new MethodEvent(ShowGlobalMeterResetForm));
                dicMethod.Add(327, new MethodEvent(ShowMarsIecHdlcSetupForm));
                dicMethod.Add(328, new MethodEvent(ShowMarsReachabilityServerInfoForm));
                dicMethod.Add(329, new MethodEvent(ShowDiBPqParamForm));

                // Key 330 keeps the FTP editor apart from the firmware editor of key 20, and key
                // 331 opens the image-transfer form.
                dicMethod.Add(330, new MethodEvent(ShowFTPForm));
                dicMethod.Add(331, new MethodEvent(ShowImageTransferForm));
                #endregion

            }
        }

        /// <summary>
        /// Key 307. A live cached form is only raised. Otherwise a new one is built and shown; if
        /// meter is null the New method leaves the field as it was, so ShowForm receives null on
        /// first use or the earlier disposed form after that.
        /// </summary>
        private void ShowMarsConfigurationTableHistoryForm()
        {
            if (marsConfigurationTableHistoryForm != null && !marsConfigurationTableHistoryForm.IsDisposed)
            {
                marsConfigurationTableHistoryForm.BringToFront();
                return;
            }
            this.NewMarsConfigurationTableHistoryForm();
            ShowForm(marsConfigurationTableHistoryForm);
        }

        private void NewMarsDemandForm()
        {
            // Only a MarsMeterClass meter gets the demand-lock form; for any other meter, and for
            // null, the field is left unchanged. CheckVisible also hides node 315 from non-Mars
            // meters.
            if (null != meter && meter is MarsMeterClass)
            {
                marsDemandLockForm = new MarsDemandLockForm(meter, dlmsoper);
                this.SetForm(marsDemandLockForm);
            }
        }

        /// <summary>
        /// A single-item editor for the bi-directional energy flag, read with class 1 attribute 2
        /// as Long. The label says 1 enables and 0 disables.
        /// </summary>
        private void ShowOtherParametersForm()
        {
            // The cache test comes first, so a second selection raises the open editor and does
            // not rebuild its data item list.
            if (this.OtherParametersForm != null && !this.OtherParametersForm.IsDisposed)
            {
                this.OtherParametersForm.BringToFront();
                return;
            }
            // With no meter, no form is built, and the field, null or an earlier disposed form,
            // still goes to ShowForm.
            if (meter != null)
            {
                CommonListClass commonListClass = new CommonListClass();
                commonListClass.dataItemList = new List<DataItem>();
                // The same logical name, class, attribute and type as the first item of
                // NewCoocOtherConfigForm, but the two editors are held in separate fields and
                // never share an instance.
                DataItem dataItem = new DataItem("Bi-direction Energy Setting (1=enabled, 0=disabled)", "1.65.94.65.12.255", 1, 2, RegisterType.Long, "");
                commonListClass.dataItemList.Add(dataItem);
                this.OtherParametersForm = new LayOutForm(commonListClass, dlmsoper);
                this.SetForm(this.OtherParametersForm);
            }
            this.ShowForm(this.OtherParametersForm);
        }
        /// <summary>
        /// Edits a single attribute of the IEC HDLC setup: class 23, attribute 7, the inter-octet
        /// timeout, as DoubleLong.
        /// </summary>
        private void ShowMarsIecHdlcSetupForm()
        {
            if (this.marsIecHdlcSetupForm != null && !this.marsIecHdlcSetupForm.IsDisposed)
            {
                this.marsIecHdlcSetupForm.BringToFront();
                return;
            }
            if (meter != null)
            {
                CommonListClass commonListClass = new CommonListClass();
                commonListClass.dataItemList = new List<DataItem>();
                // This single-attribute editor is separate from the full IEC HDLC setup form that
                // keys 35 and 313 open through ShowIecHdlcSetupForm.
                DataItem dataItem = new DataItem("IEC HDLC Setup - inter_octet_time_out", "0.0.22.0.0.255", 23, 7, RegisterType.DoubleLong, "");
                commonListClass.dataItemList.Add(dataItem);
                this.marsIecHdlcSetupForm = new LayOutForm(commonListClass, dlmsoper);
                this.SetForm(this.marsIecHdlcSetupForm);
            }
            this.ShowForm(this.marsIecHdlcSetupForm);
        }

        private void ShowMarsReachabilityServerInfoForm()
        {
            if (this.marsReachability_Server_InfoForm != null && !this.marsReachability_Server_InfoForm.IsDisposed)
            {
                this.marsReachability_Server_InfoForm.BringToFront();
                return;
            }
            if (meter != null)
            {
                // The logical name is passed as a literal hex string, not converted with
                // OBISCode2Hex as the Mensa builders do; the info object is bound to the current
                // meter.
                MarsReachability_Server_InfoClass marsReachability_Server_InfoClass = new MarsReachability_Server_InfoClass(this.meter, "0000616224FF", 1, 2);
                this.marsReachability_Server_InfoForm = new MarsReachability_Server_InfoForm(this.dlmsoper, marsReachability_Server_InfoClass);
                this.SetForm(this.marsReachability_Server_InfoForm);
            }
            this.ShowForm(this.marsReachability_Server_InfoForm);
        }

        private void ShowGlobalMeterResetForm()
        {
            if (GlobalMeterResetForm != null && !GlobalMeterResetForm.IsDisposed)
            {
                GlobalMeterResetForm.BringToFront();
                return;
            }
            if (meter != null)
            {
                // Key 326. The script table is bound to the current meter and a literal hex
                // logical name; the form gets that object together with the shared operator.
                ScriptTableClass scriptTableClass = new ScriptTableClass(meter, "00000A0000FF");
                GlobalMeterResetForm = new ScriptTableForm(scriptTableClass, dlmsoper);
                SetForm(GlobalMeterResetForm);
            }
            ShowForm(GlobalMeterResetForm);
        }

        private void ShowMarsDemandForm()
        {
            if (marsDemandLockForm != null && !marsDemandLockForm.IsDisposed)
            {
                marsDemandLockForm.BringToFront();
                return;
            }
            // Key 315; the builder below produces a form only for a Mars meter.
            this.NewMarsDemandForm();
            ShowForm(this.marsDemandLockForm);
        }

        private void ShowDirectPduForm()
        {
            if (directPduForm != null && !directPduForm.IsDisposed)
            {
                directPduForm.BringToFront();
                return;
            }
            this.NewDirectPduForm();
            ShowForm(this.directPduForm);
        }

        private void NewDirectPduForm()
        {
            // Key 324. There is no meter check: the form is built from the operator alone, so it
            // opens even when no meter is attached.
            directPduForm = new DirectPduForm(this.dlmsoper);
            this.SetForm(this.directPduForm);
        }

        private void NewMarsSecretForm()
        {
            // Key 314, built only for a Mars meter; any other meter leaves the field unchanged.
            if (null != meter && meter is MarsMeterClass)
            {
                marsSecretForm = new MarsSecretForm(meter, dlmsoper);
                this.SetForm(marsSecretForm);
            }
        }

        private void ShowMarsSecretForm()
        {
            if (marsSecretForm != null && !marsSecretForm.IsDisposed)
            {
                marsSecretForm.BringToFront();
                return;
            }
            this.NewMarsSecretForm();
            ShowForm(this.marsSecretForm);
        }

        private void NewMarsAllCfgForm()
        {
            // Key 312. Like the other Mars-only builders it leaves the field untouched for a
            // non-Mars meter, and CheckVisible hides node 312 for such meters.
            if (null != meter && meter is MarsMeterClass)
            {
                marsConfigSetForm = new MarsConfigSetForm(meter, dlmsoper);
                this.SetForm(marsConfigSetForm);
            }
        }

        private void ShowMarsAllCfgForm()
        {
            if (marsConfigSetForm != null && !marsConfigSetForm.IsDisposed)
            {
                marsConfigSetForm.BringToFront();
                return;
            }
            this.NewMarsAllCfgForm();
            ShowForm(this.marsConfigSetForm);
        }

        private void ShowLionEmergeLimitForm()
        {
            if (emergeLimitForm != null && !emergeLimitForm.IsDisposed)
            {
                emergeLimitForm.BringToFront();
                return;
            }
            if (meter != null)
            {
                // Key 316. The form receives the operator and the whole meter, in that order, and
                // no meter type is checked.
                emergeLimitForm = new LionCommonReadSet(dlmsoper, meter);
                SetForm(emergeLimitForm);
            }
            ShowForm(emergeLimitForm);
        }
        private void NewMarsConfigurationTableHistoryForm()
        {
            if (this.meter != null)
            {
                // as yields null for a meter that is not MarsMeterClass, and that null is what the
                // constructor receives; only a missing meter is filtered out here.
                MarsMeterClass marsMeterClass = this.meter as MarsMeterClass;
                this.marsConfigurationTableHistoryForm = new MarsConfigurationTableHistoryForm(marsMeterClass, dlmsoper);
                this.SetForm(this.marsConfigurationTableHistoryForm);
            }
        }
        private void ShowMarsConfigurationTableForm()
        {
            if (marsConfigurationTableForm != null && !marsConfigurationTableForm.IsDisposed)
            {
                marsConfigurationTableForm.BringToFront();
                return;
            }
            this.NewMarsConfigurationTableForm();
            ShowForm(this.marsConfigurationTableForm);
        }
        private void NewMarsConfigurationTableForm()
        {
            if (this.meter != null)
            {
                // Key 306, same pattern as the history builder: the as-cast result goes to the
                // form without a further test.
                MarsMeterClass marsMeterClass = this.meter as MarsMeterClass;
                this.marsConfigurationTableForm = new MarsConfigurationTableForm(marsMeterClass, dlmsoper);
                this.SetForm(this.marsConfigurationTableForm);
            }
        }
        private void ShowTallenorAssociationLNForm()
        {
            if (tallenorAssociationLnForm != null && !tallenorAssociationLnForm.IsDisposed)
            {
                tallenorAssociationLnForm.BringToFront();
                return;
            }
            this.NewTallenorAssociationLnForm();
            ShowForm(this.tallenorAssociationLnForm);
        }
        private void NewTallenorAssociationLnForm()
        {
            if (this.meter != null)
            {
                // The meter is tested but not passed: the Tallenor association form is built from
                // the operator alone.
                this.tallenorAssociationLnForm = new TallenorAssociationLNForm(this.dlmsoper);
                this.SetForm(this.tallenorAssociationLnForm);
            }
        }
        private void ShowMarsGprsModemSetuoForm()
        {
            if (marsGprsModemSetup != null && !marsGprsModemSetup.IsDisposed)
            {
                marsGprsModemSetup.BringToFront();
                return;
            }
            this.NewMarsGprsModemSetup();
            ShowForm(this.marsGprsModemSetup);
        }
        private void NewMarsGprsModemSetup()
        {
            if (this.meter != null)
            {
                MarsMeterClass marsMeterClass = this.meter as MarsMeterClass;

                // The as-cast result is dereferenced at once, so a non-Mars meter throws
                // NullReferenceException here, which treeView1_AfterSelect catches and shows as an
                // error status. The GPRS modem and PPP objects passed here are the same pair
                // NewSetupConfigForm uses for Mars.
                this.marsGprsModemSetup = new MarsGprsModemSetupForm(marsMeterClass.marsGprsModernSetup, marsMeterClass.marsPppSetup, marsMeterClass.marsIpv4Setup, dlmsoper);
                this.SetForm(this.marsGprsModemSetup);
            }
        }

        private void ShowMensaBillingScriptForm()
        {
            if (mensaBillingScriptForm != null && !mensaBillingScriptForm.IsDisposed)
            {
                mensaBillingScriptForm.BringToFront();
                return;
            }
            this.NewMensaBillingScriptForm();
            ShowForm(this.mensaBillingScriptForm);
        }

        private void NewMensaBillingScriptForm()
        {
            if (this.meter != null)
            {
                // Key 303. OBISCode2Hex turns the dotted logical name into the string
                // ScriptTableClass takes, where other builders write that string literally.
                ScriptTableClass scriptTableClass = new ScriptTableClass(this.meter, Common.Common.OBISCode2Hex("0.0.10.0.1.255"));
                this.mensaBillingScriptForm = new MensaBillingScriptForm(scriptTableClass, dlmsoper);
                this.SetForm(this.mensaBillingScriptForm);
            }
        }

        private void ShowMensaSingleActionForm()
        {
            if (mensaSingleActionForm != null && !mensaSingleActionForm.IsDisposed)
            {
                mensaSingleActionForm.BringToFront();
                return;
            }
            this.NewMensaSingleActionForm();
            ShowForm(mensaSingleActionForm);
        }

        private void NewMensaSingleActionForm()
        {
            if (meter != null)
            {
                // Key 302. The single action schedule at 0.0.15.0.0.255 is bound to the meter; the
                // form receives the operator first and the schedule second.
                SingleActionSchedule singleActionSchedule = new SingleActionSchedule(meter, Common.Common.OBISCode2Hex("0.0.15.0.0.255"));
                mensaSingleActionForm = new MensaSingleActiontForm(dlmsoper, singleActionSchedule);
                SetForm(mensaSingleActionForm);
            }
        }

        private void ShowMensaProgramableForm()
        {
            if (mensaProgramableForm != null && !mensaProgramableForm.IsDisposed)
            {
                mensaProgramableForm.BringToFront();
                return;
            }
            NewMensaProgramableForm();
            ShowForm(mensaProgramableForm);
        }

        private void NewMensaProgramableForm()
        {
            if (meter!=null)
            {
                // Key 301. The meter is tested but only the operator goes to the form.
                mensaProgramableForm = new MensaProgramableForm(dlmsoper);
                SetForm(mensaProgramableForm);
            }
        }


        /// <summary>
        /// Key 311 opens the Mars billing filter, not the generic billing management of key 8.
        /// </summary>
        private void ShowBillingSetupForm()
        {
            if (marsFilterBillingForm != null && !marsFilterBillingForm.IsDisposed)
            {
                marsFilterBillingForm.BringToFront();
                return;
            }
            this.NewBillingSetupForm();
            ShowForm(this.marsFilterBillingForm);
        }

        private void ShowGSMFlagForm()
        {
            if (marsGSMFlagForm != null && !marsGSMFlagForm.IsDisposed)
            {
                marsGSMFlagForm.BringToFront();
                return;
            }
            this.NewGSMFlagForm();
            ShowForm(this.marsGSMFlagForm);
        }

        private void ShowPowerFailForm()
        {
            if (marsPowerFailForm != null && !marsPowerFailForm.IsDisposed)
            {
                marsPowerFailForm.BringToFront();
                return;
            }
            this.NewPowerFailForm();
            ShowForm(this.marsPowerFailForm);
        }


        private void ShowPowerFailTimeThreashold()
        {
            if (marsPowerFailTimeThreshold != null && !marsPowerFailTimeThreshold.IsDisposed)
            {
                marsPowerFailTimeThreshold.BringToFront();
                return;
            }
            this.NewPowerFailTimeThreasholdForm();
            ShowForm(this.marsPowerFailTimeThreshold);
        }

        private void ShowAssociationLNForm()
        {
            if (associationLNForm != null && !associationLNForm.IsDisposed)
            {
                associationLNForm.BringToFront();
                return;
            }
            this.NewAssociationLNForm();
            ShowForm(this.associationLNForm);
        }
        private void ShowAssociationLN_SetKey3_MarsForm()
        {
            if ((associationLN_SetKey3_MarsForm != null) && (!associationLN_SetKey3_MarsForm.IsDisposed))
            {
                associationLN_SetKey3_MarsForm.BringToFront();
                return;
            }

            this.NewAssociationLN_SetKey3_MarsForm();
            this.ShowForm(associationLN_SetKey3_MarsForm);

        }

        private void NewBillingSetupForm()
        {
            if (this.meter != null && this.meter is MarsMeterClass)
            {
                // Only the monthly billing data object of the Mars meter goes to the form, not the
                // meter itself.
                this.marsFilterBillingForm = new MarsFilterBillingForm(
                    (this.meter as MarsMeterClass).marsMonthlyBillingData, this.dlmsoper);
                this.SetForm(this.marsFilterBillingForm);
            }
        }

        private void NewGSMFlagForm()
        {
            if (this.meter != null && this.meter is MarsMeterClass)
            {
                // Key 321. The whole Mars meter is passed, cast with as after the is test has
                // already proved it.
                this.marsGSMFlagForm = new MarsGSMFlagForm(this.meter as MarsMeterClass, this.dlmsoper);
                this.SetForm(this.marsGSMFlagForm);
            }
        }
        private void NewPowerFailForm()
        {
            if (this.meter != null && this.meter is MarsMeterClass)
            {
                // Key 310; CheckVisible hides this node for non-Mars meters as well.
                this.marsPowerFailForm = new MarsPowerFailForm(
                    this.meter as MarsMeterClass, this.dlmsoper);
                this.SetForm(this.marsPowerFailForm);
            }
        }

        private void NewPowerFailTimeThreasholdForm()
        {
            if (this.meter != null && this.meter is MarsMeterClass)
            {
                // Key 309. Unlike keys 310 and 315, this node is not in CheckVisible's Mars-only
                // list, so the is test here is what keeps non-Mars meters from building it.
                this.marsPowerFailTimeThreshold = new PowerFailTimeThreshold(
                    this.meter as MarsMeterClass, this.dlmsoper);
                this.SetForm(this.marsPowerFailTimeThreshold);
            }
        }

        private void NewAssociationLNForm()
        {
            if (this.meter != null && this.meter is MarsMeterClass)
            {
                // Key 300. Only the association object of the Mars meter is passed, together with
                // the operator.
                this.associationLNForm = new AssociationLNForm(this.dlmsoper, (this.meter as MarsMeterClass).marsAssociationLNClass);
                this.SetForm(this.associationLNForm);
            }
        }
        private void NewAssociationLN_SetKey3_MarsForm()
        {
            if ((this.meter != null) && (this.meter is MarsMeterClass))
            {
                // Built only for Mars meters.
                associationLN_SetKey3_MarsForm = new AssociationLN_SetKey3_MarsForm(dlmsoper, meter);
                this.SetForm(associationLN_SetKey3_MarsForm);

            }
        }

        /// <summary>
        /// Key 299; CheckVisible hides this node for Amber meters whose MeterTypeForAmber is
        /// "GPRS".
        /// </summary>
        private void ShowEnterSleepModeStarttimeForm()
        {
            if (enterSleepModeStarttimeForm != null && !enterSleepModeStarttimeForm.IsDisposed)
            {
                enterSleepModeStarttimeForm.BringToFront();
                return;
            }
            else
            {
                this.NewEnterSleepModeStarttimeForm();

                this.ShowForm(enterSleepModeStarttimeForm);
            }
        }

        private void NewEnterSleepModeStarttimeForm()
        {
            if (meter != null)
            {
                // The meter is tested but not passed; the form needs only the operator.
                enterSleepModeStarttimeForm = new EnterSleepModeStarttimeForm(dlmsoper);
                SetForm(enterSleepModeStarttimeForm);
            }
        }

        private void ShowTallenorImportConfigForm()
        {
            if (coocImportConfigForm != null && !coocImportConfigForm.IsDisposed)
            {
                coocImportConfigForm.BringToFront();
                return;
            }
            else
            {
                this.NewCoocImportConfigForm();

                this.ShowForm(coocImportConfigForm);
            }
        }

        private void NewCoocImportConfigForm()
        {
            // Built only when the meter is a Tallenor meter.
            if (this.meter != null && this.meter is TallenorMeterClass)
            {
                this.coocImportConfigForm = new TallenorImportConfigForm((TallenorMeterClass)this.meter, this.dlmsoper);
                this.SetForm(this.coocImportConfigForm);
            }
        }

        private void ShowTallenorOtherConfigForm()
        {
            // Key 322; the Tallenor other-settings editor is cached in layOutForm.
            if (layOutForm != null && !layOutForm.IsDisposed)
            {
                layOutForm.BringToFront();
                return;
            }
            else
            {
                this.NewCoocOtherConfigForm();

                this.ShowForm(layOutForm);
            }
        }

        /// <summary>
        /// The Tallenor "other" settings use the generic layOutForm field, and two data items: the
        /// bi-directional energy flag and the Modbus address.
        /// </summary>
        private void NewCoocOtherConfigForm()
        {
            if (meter != null)
            {
                SmartSet.Forms.Opal.CommonListClass instance = new CommonListClass();
                instance.dataItemList.Add(new DataItem("Bi-direction energy setting", "1.65.94.65.12.255", 1, 2, RegisterType.Long, "--"));
                instance.dataItemList.Add(new DataItem(" Modbus address", "0.65.0.30.5.255", 1, 2, RegisterType.Long, "--"));
                // The form gets the item list and the operator; the meter is only tested, not
                // passed.
                layOutForm = new LayOutForm(instance, dlmsoper);

                this.SetForm(layOutForm);
            }
        }

        private void ShowCydelin04LogFileConfigForm()
        {
            // Key 297, the Cydelin04 log-file editor.
            if (cydelin04LogFileConfigForm != null && !cydelin04LogFileConfigForm.IsDisposed)
            {
                cydelin04LogFileConfigForm.BringToFront();
                return;
            }
            else
            {
                this.NewCydelin04LogFileConfigForm();

                this.ShowForm(cydelin04LogFileConfigForm);
            }
        }

        private void NewCydelin04LogFileConfigForm()
        {
            if (this.meter != null && this.meter is TunaMeterClass)
            {
                // Built only for a TunaMeterClass meter; for others the field keeps its old value
                // and that is what ShowForm receives.
                this.cydelin04LogFileConfigForm = new Cydelin04LogFileConfigForm(dlmsoper, (TunaMeterClass)this.meter);
                this.SetForm(this.cydelin04LogFileConfigForm);
            }
        }

        private void ShowMarsProgramableParameter()
        {
            if (marsProgramParameter != null && !marsProgramParameter.IsDisposed)
            {
                marsProgramParameter.BringToFront();
                return;
            }
            else
            {
                this.NewMarsProgramParameter();

                this.ShowForm(marsProgramParameter);
            }
        }

        private void NewMarsProgramParameter()
        {
            if (meter != null)
            {
                // Key 296. The meter is passed as is with no type test, so the parameter form
                // receives whatever meter class is current.
                marsProgramParameter = new MarsProgramableParameter(meter, dlmsoper);

                this.SetForm(marsProgramParameter);

            }
        }

        private void ShowTallenorMonthlyBillingConfig()
        {
            if (tallenorMonthlyBillingConfig != null && !tallenorMonthlyBillingConfig.IsDisposed)
            {
                tallenorMonthlyBillingConfig.BringToFront();
                return;
            }
            else
            {
                this.NewTallenorMonthlyBillingConfig();

                this.ShowForm(tallenorMonthlyBillingConfig);
            }

        }

        private void NewTallenorMonthlyBillingConfig()
        {
            if (this.meter != null)
            {
                // The meter is cast to TallenorMeterClass with as. For a non-Tallenor meter the cast is
                // null and the member access throws.
                this.tallenorMonthlyBillingConfig = new TallenorMonthlyBillingDataConfigForm(dlmsoper, (meter as TallenorMeterClass).tallenorMonthlyBillingLoadProfile);
                this.SetForm(this.tallenorMonthlyBillingConfig);
            }
        }

        private void ShowTallenorDailyBillingConfig()
        {
            if (tallenorDailyBillingConfig != null && !tallenorDailyBillingConfig.IsDisposed)
            {
                tallenorDailyBillingConfig.BringToFront();
                return;
            }
            else
            {
                this.NewTallenorDailyBillingConfig();

                this.ShowForm(tallenorDailyBillingConfig);
            }
        }

        private void NewTallenorDailyBillingConfig()
        {
            if (this.meter != null)
            {
                // The same dereference of the as-cast as the monthly builder, here reading the
                // daily billing load profile of the Tallenor meter.
                this.tallenorDailyBillingConfig = new TallenorDailyBillingDataConfigForm(dlmsoper, (meter as TallenorMeterClass).tallenorDailyBillingLoadProfile);
                this.SetForm(this.tallenorDailyBillingConfig);
            }
        }

        private void ShowMarsPowerQualityConfig()
        {
            if (marsPowerQualityForm != null && !marsPowerQualityForm.IsDisposed)
            {
                marsPowerQualityForm.BringToFront();
                return;
            }
            else
            {
                this.NewMarsPowerQualityForm();

                this.ShowForm(marsPowerQualityForm);
            }
        }

        private void NewMarsPowerQualityForm()
        {
            if (meter != null)
            {
                // Key 293. meter as MarsMeterClass is null for any other meter type; only a null
                // meter is filtered out before the form is built.
                marsPowerQualityForm = new MarsPowerQualityConfig(meter as MarsMeterClass, this.dlmsoper);

                this.SetForm(marsPowerQualityForm);
            }
        }

        private void ShowMarsAlarmStatusConfig()
        {
            if (marsAlarmsStatusFrom != null && !marsAlarmsStatusFrom.IsDisposed)
            {
                marsAlarmsStatusFrom.BringToFront();
                return;
            }
            else
            {
                this.NewMarsAlarmStatusForm();

                this.ShowForm(marsAlarmsStatusFrom);
            }
        }

        private void NewMarsAlarmStatusForm()
        {
            if (meter != null)
            {
                // Key 292. CheckVisible hides this node for non-Mars meters, so when reached from
                // the tree the cast normally yields a Mars meter.
                marsAlarmsStatusFrom = new MarsAlarmStatusSeting(meter as MarsMeterClass, this.dlmsoper);

                this.SetForm(marsAlarmsStatusFrom);

            }
        }

        private void ShowApusEventLogs()
        {
            if (apusEventLogsForm != null && !apusEventLogsForm.IsDisposed)
            {
                apusEventLogsForm.BringToFront();
                return;
            }
            else
            {
                this.NewApusEventLogsForm();

                this.ShowForm(apusEventLogsForm);
            }
        }
        private void NewApusEventLogsForm()
        {
            if (this.meter!=null)
            {
                // The event-log form receives the operator and the whole meter, in that order.
                apusEventLogsForm = new ApusEventLogForm(this.dlmsoper, meter);
                SetForm(apusEventLogsForm);

            }
        }

        private void ShowSPPASerialConfig()
        {
            if (tallenorSPPASerialNumberConfig != null && !tallenorSPPASerialNumberConfig.IsDisposed)
            {
                tallenorSPPASerialNumberConfig.BringToFront();
                return;
            }
            else
            {
                this.NewTallenorSPPASerialNumberConfig();

                this.ShowForm(tallenorSPPASerialNumberConfig);
            }

        }

        private void NewTallenorSPPASerialNumberConfig()
        {
            if (this.meter != null)
            {
                // Built into a local first, so if the constructor throws, the field keeps its
                // previous value instead of a partly made form.
                TallenorSPPASerialNumberSetForm form = new TallenorSPPASerialNumberSetForm(meter as TallenorMeterClass, dlmsoper);

                tallenorSPPASerialNumberConfig = form;

                this.SetForm(form);
            }
        }

        private void ShowEnergyLoadProfileConfig()
        {
            if (tallenorEnergyLoadProfileConfig != null && !tallenorEnergyLoadProfileConfig.IsDisposed)
            {
                tallenorEnergyLoadProfileConfig.BringToFront();
                return;
            }
            else
            {
                this.NewTallenorEnergyLoadProfileConfig();

                this.ShowForm(tallenorEnergyLoadProfileConfig);
            }

        }

        private void NewTallenorEnergyLoadProfileConfig()
        {
            if (this.meter != null)
            {
                // Key 289. The as-cast is dereferenced directly, so only a Tallenor meter gets
                // past this line.
                tallenorEnergyLoadProfileConfig = new TallenorEnergyLoadProfileConfigForm(this.dlmsoper, (meter as TallenorMeterClass).tallenorEnergyLoadProfile);

                this.SetForm(tallenorEnergyLoadProfileConfig);
            }
        }

        private void ShowPowerLoadProfileConfig()
        {
            if (tallenorPowerLoadProfileConfig != null && !tallenorPowerLoadProfileConfig.IsDisposed)
            {
                tallenorPowerLoadProfileConfig.BringToFront();
                return;
            }
            else
            {
                this.NewTallenorPowerLoadProfileConfig();

                this.ShowForm(tallenorPowerLoadProfileConfig);
            }
        }

        private void NewTallenorPowerLoadProfileConfig()
        {
            if (this.meter != null)
            {
                // Key 290, the power load profile of the Tallenor meter, with the same direct
                // dereference as the energy profile above.
                tallenorPowerLoadProfileConfig = new TallenorPowerLoadProfileConfigForm(this.dlmsoper, (meter as TallenorMeterClass).tallenorPowerLoadProfile);

                this.SetForm(tallenorPowerLoadProfileConfig);
            }
        }

        private void InitConfigIndexList()
        {
            if (configIndexList != null)
            {
                // These 13 keys are the display list, tariff schedule, holiday list, default
                // tariff, billing management, power quality, load profile, date-time, daylight
                // saving, demand management, metrology, load control and configuration log
                // entries. FillTreeNode colours only for Mt_DiB, so for other models this list has
                // no visible effect.
                configIndexList.Add(0);
                configIndexList.Add(1);
                configIndexList.Add(2);
                configIndexList.Add(3);
                configIndexList.Add(8);
                configIndexList.Add(10);
                configIndexList.Add(11);
                configIndexList.Add(13);
                configIndexList.Add(14);
                configIndexList.Add(17);
                configIndexList.Add(26);
                configIndexList.Add(29);
                configIndexList.Add(30);
            }
        }

        private void ConfigForm_Load(object sender, EventArgs e)
        {
            // Called only after FillTreeView has built and filtered the nodes. ShowMeterInf runs
            // once here, so its title append happens only once per form.
            FillTreeView();
            SaveOriginalTreeNodes();
            ShowMeterInf();
        }

        /// <summary>
        /// Rebuilds the tree from the Sys_Config section of the XML configuration. Only child
        /// elements of that section become top-level nodes. Nothing is shown when treeConfig or its root
        /// element is null, and the tree is then left empty.
        /// </summary>
        protected virtual void FillTreeView()
        {
            // Clearing first means a second call replaces the nodes rather than doubling them.
            treeView1.Nodes.Clear();
            if (treeConfig != null && treeConfig.RootElement != null)
            {
                foreach (XmlNode node in treeConfig.RootElement.ChildNodes)
                {
                    if (node.Name == Global.Sys_Config)
                    {
                        foreach (XmlNode tmpnode in node.ChildNodes)
                        {
                            // For a Mars meter with client address "32", only the first top-level
                            // node named "Time Setup" is kept, with its full subtree, and the
                            // break ends this Sys_Config section. Example: children A, Time Setup,
                            // B give a tree holding only Time Setup. Non-element children have
                            // null Attributes, take the else branch and are dropped by
                            // FillTreeNode's name test.
                            if (Global.metertype == EN_MeterType.Mt_Mars && Global.userman.clientMacAddr == "32" && tmpnode.Attributes != null)
                            {
                                XmlAttribute nameAttr = tmpnode.Attributes["name"];
                                // This node is "Time Setup" = "Real-Time Clock Setting"
                                if (nameAttr != null && nameAttr.Value == "Time Setup")
                                {
                                    FillTreeNode(tmpnode, treeView1.Nodes);
                                    break;
                                }
                            }
                            else
                            {
                                FillTreeNode(tmpnode, treeView1.Nodes);
                            }
                        }
                    }
                }
            }
            // Every level is opened here; ConfigForm_Shown expands again once the form is visible.
            treeView1.ExpandAll();
        }

        private void FillTreeNode(XmlNode tmpnode, TreeNodeCollection treenodes)
        {
            // Copies one node element and its descendants into treenodes. Only elements named
            // "node" are taken; an element is added only when it has both name and value
            // attributes and CheckVisible accepts the value, otherwise it and its whole subtree
            // are skipped, so hiding a parent hides its children.
            if (tmpnode == null) { return; }
            if (tmpnode.Name != "node") { return; }
            XmlAttribute nameAttr = tmpnode.Attributes["name"];
            if (nameAttr != null)
            {
                // The name attribute is the label; the value attribute read next becomes the Tag
                // that treeView1_AfterSelect parses, so every node added here has a non-null Tag.
                TreeNode fnode = new TreeNode(nameAttr.Value);
                nameAttr = tmpnode.Attributes["value"];
                if (nameAttr != null && CheckVisible(nameAttr.Value))
                {
                    fnode.Tag = nameAttr.Value;
                    fnode.ImageIndex = 2;
                    fnode.SelectedImageIndex = 3;
                    // The node joins the tree before its children are filled, so the recursive
                    // calls append into a node already in place.
                    treenodes.Add(fnode);
                    // Blue highlighting from SetTreeNodeColor is applied only when the meter type
                    // is Mt_DiB. For every other model the nodes keep the default colour.
                    if (Global.metertype == EN_MeterType.Mt_DiB)
                    {
                        SetTreeNodeColor(fnode);
                    }
                    foreach (XmlNode xnode in tmpnode.ChildNodes)
                    {
                        FillTreeNode(xnode, fnode.Nodes);
                    }
                }
            }
        }

        /// <summary>
        /// Decides from a node's value string whether its editor applies to the current meter. It
        /// returns false only for the cases below and true for every other value, including text
        /// tags such as "Prepay" on models other than DoryHK.
        /// </summary>
        private bool CheckVisible(string sIndex)
        {
            // Mars's editors of the shipped tree (its configuration, demand lock, power failure,
            // association and alarm status) open on a Mars meter only.
            if (!(this.meter is MarsMeterClass) && (sIndex == "312" || sIndex == "315" || sIndex == "310" || sIndex == "300" || sIndex == "292"))
            {
                // A null meter also fails the is test, so these five nodes are hidden when no
                // meter is attached.
                return false;
            }
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_IvoryHK:
                    // Node 29 is the load-control entry; hiding it for IvoryHK means
                    // ShowLoadControlForm's IvoryHK branch is not reached through this tree.
                    if (sIndex == "29")
                    {
                        return false;
                    }
                    break;
                case EN_MeterType.Mt_DoryHK:
                    // The "Prepay" node shows only when prepay mode is set; treeView1_AfterSelect
                    // returns early for that tag, so even when visible it dispatches nothing.
                    if (Global.prepayMode == EN_PrepayMode.pm_NoPrepay && sIndex.CompareTo("Prepay") == 0) //"Credit Management 掌机设置菜单不可见
                    {
                        return false;
                    }
                    break;
                case EN_MeterType.Mt_Amber:
                    // For Amber the meter is read directly, so this branch expects a non-null
                    // meter. An empty or null MeterTypeForAmber shows every node and skips the
                    // index test below.
                    if (string.IsNullOrEmpty(this.meter.MeterTypeForAmber))
                    {
                        return true;
                    }
                    switch (sIndex)
                    {
                        // The stacked labels share one body: nodes 66, 71 to 75 and 299, the PPP
                        // setup, configuration object, CHAP secret, CDMA modem, CDMA slot cycle,
                        // PHY randomisation and sleep-mode start editors, are hidden only when
                        // MeterTypeForAmber is "GPRS". Example: "GPRS" with "73" returns false;
                        // "GPRS" with "41" falls through to the final true.
                        case "66":
                        case "71":
                        case "72":
                        case "73":
                        case "74":
                        case "75":


                        case "299":
                            if (this.meter.MeterTypeForAmber == "GPRS")
                            {
                                return false;
                            }
                            break;

                    }
                    break;

                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Paints a node blue when its numeric tag is in configIndexList. Example: tag "26" turns
        /// blue, tag "27" keeps the default colour.
        /// </summary>
        private void SetTreeNodeColor(TreeNode treenode)
        {
            if (treenode != null && treenode.Tag != null)
            {
                // A tag Convert.ToInt32 cannot parse, such as "Prepay", throws FormatException,
                // which the empty catch absorbs so the node simply keeps its default colour.
                try
                {
                    int index = Convert.ToInt32(treenode.Tag);
                    if (this.configIndexList.Contains(index))
                    {
                        treenode.ForeColor = Color.Blue;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        private void ConfigForm_Shown(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
            // The count test stops Nodes[0] from throwing when the XML produced no visible nodes.
            if (treeView1.Nodes.Count > 0)
                treeView1_NodeMouseClick(null, new TreeNodeMouseClickEventArgs(treeView1.Nodes[0],
                    MouseButtons.Left, 1, 0, 0));
        }

        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        /// <summary>
        /// Key 75. This group of Show methods wraps the cache test and creation in try/catch and
        /// writes only the exception message to Utils.LoggingService, so a failure here is logged
        /// and never reaches treeView1_AfterSelect's error status.
        /// </summary>
        private void ShowPHYRandomisationForm()
        {
            try
            {
                if (pHYRandomisationForm != null && !pHYRandomisationForm.IsDisposed)
                {
                    pHYRandomisationForm.BringToFront();
                }
                else
                {
                    this.NewPHYRandomisationForm();
                    this.ShowForm(pHYRandomisationForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewPHYRandomisationForm()
        {
            // Built without a meter check; the data object is bound to meter and a literal hex
            // logical name, and any exception from construction is caught and logged by the
            // caller.
            pHYRandomisationForm = new SmartSet.Forms.Configure.Amber.PHYRandomisationForm(this.dlmsoper, new SmartSet.Forms.ClassTemplate.DataClass(meter, "00015E1F0CFF"));
            this.SetForm(pHYRandomisationForm);
        }

        /// <summary>
        /// Key 74; the slot-cycle form is built from the operator alone.
        /// </summary>
        private void ShowCDMASlotCycleIndexForm()
        {
            try
            {
                if (cDMASlotCycleIndexForm != null && !cDMASlotCycleIndexForm.IsDisposed)
                {
                    cDMASlotCycleIndexForm.BringToFront();
                }
                else
                {
                    this.NewCDMASlotCycleIndexForm();
                    this.ShowForm(cDMASlotCycleIndexForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewCDMASlotCycleIndexForm()
        {
            cDMASlotCycleIndexForm = new CDMASlotCycleIndexForm(this.dlmsoper);
            this.SetForm(cDMASlotCycleIndexForm);
        }

        private void ShowCDMAModemSetupForm()
        {
            try
            {
                if (cDMAModemSetupForm != null && !cDMAModemSetupForm.IsDisposed)
                {
                    cDMAModemSetupForm.BringToFront();
                }
                else
                {
                    this.NewCDMAModemSetupForm();
                    this.ShowForm(cDMAModemSetupForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        /// <summary>
        /// Key 73. The modem form is placed with SetFormInTabPage rather than SetForm, as are the
        /// PPP, sub-meter, payment, funds, contract and device-ID editors.
        /// </summary>
        private void NewCDMAModemSetupForm()
        {
            // The GPRS modem setup object is bound to meter with no null test and to a literal hex
            // logical name.
            GPRSModernSetupClass gprsModernSetupClass = new GPRSModernSetupClass(this.meter, "0001190400FF");
            cDMAModemSetupForm = new CDMAModemSetupForm(gprsModernSetupClass, this.dlmsoper);
            this.SetFormInTabPage(cDMAModemSetupForm);
        }

        private void ShowPPPCHAPSecretForm()
        {
            try
            {
                if (pPPCHAPSecretForm != null && !pPPCHAPSecretForm.IsDisposed)
                {
                    pPPCHAPSecretForm.BringToFront();
                }
                else
                {
                    this.NewPPPCHAPSecretForm();
                    this.ShowForm(pPPCHAPSecretForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        /// <summary>
        /// Key 72; built from the operator alone, with no meter check.
        /// </summary>
        private void NewPPPCHAPSecretForm()
        {
            pPPCHAPSecretForm = new PPPCHAPSecretForm(this.dlmsoper);
            this.SetForm(pPPCHAPSecretForm);
        }

        private void ShowConfigObjForm()
        {
            try
            {
                if (configObjForm != null && !configObjForm.IsDisposed)
                {
                    configObjForm.BringToFront();
                }
                else
                {
                    this.NewConfigObjForm();
                    this.ShowForm(configObjForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewConfigObjForm()
        {
            if (meter != null)
            {
                // Key 71. It uses meter.meterbasicstatus, the same object the scaler and Amber
                // parameter editors are built on.
                configObjForm = new ConfigObjForm(this.dlmsoper, meter.meterbasicstatus);
                this.SetForm(configObjForm);
            }
        }


        /// <summary>
        /// Key 70. The prepay account node opens the Crot account form, cached in crotAccountForm.
        /// </summary>
        private void ShowPrepayAccountForm()
        {
            try
            {
                if (crotAccountForm != null && !crotAccountForm.IsDisposed)
                {
                    crotAccountForm.BringToFront();
                }
                else
                {
                    this.NewCrotAccountForm();
                    this.ShowForm(crotAccountForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewCrotAccountForm()
        {
            // Built from the operator alone, with no meter check.
            crotAccountForm = new CrotAccountForm(this.dlmsoper);
            this.SetForm(crotAccountForm);
        }

        /// <summary>
        /// Key 69, the TALDAVIO tamper limit editor.
        /// </summary>
        private void ShowTALDAVIOTamperLimitForm()
        {
            try
            {
                if (taldaVioTamperLimitForm != null && !taldaVioTamperLimitForm.IsDisposed)
                {
                    taldaVioTamperLimitForm.BringToFront();
                }
                else
                {
                    this.NewTALDAVIOTamperLimitForm();
                    this.ShowForm(taldaVioTamperLimitForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewTALDAVIOTamperLimitForm()
        {
            taldaVioTamperLimitForm = new TALDAVIOTamperLimitForm(this.dlmsoper);
            this.SetForm(taldaVioTamperLimitForm);
        }

        /// <summary>
        /// Key 255. It always builds the base DateTimeForm on meter.timeclock, whatever the model,
        /// and caches it apart from datetimeform.
        /// </summary>
        private void ShowDebugDateTimeForm()
        {
            try
            {
                if (debugDateTimeForm != null && !debugDateTimeForm.IsDisposed)
                {
                    debugDateTimeForm.BringToFront();
                }
                else
                {
                    this.NewDebugDateTimeForm();
                    this.ShowForm(debugDateTimeForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewDebugDateTimeForm()
        {
            if (meter != null)
            {
                debugDateTimeForm = new DateTimeForm(meter.timeclock, dlmsoper);
                this.SetForm(debugDateTimeForm);
            }
        }

        /// <summary>
        /// Key 68, the TALDAVIO display list editor, built from the operator alone.
        /// </summary>
        private void ShowTALDAVIODisplayControlForm()
        {
            try
            {
                if (taldaVioDisplayListForm != null && !taldaVioDisplayListForm.IsDisposed)
                {
                    taldaVioDisplayListForm.BringToFront();
                }
                else
                {
                    this.NewTALDAVIODisplayListForm();
                    this.ShowForm(taldaVioDisplayListForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewTALDAVIODisplayListForm()
        {
            taldaVioDisplayListForm = new TALDAVIODisplayListForm(this.dlmsoper);
            this.SetForm(taldaVioDisplayListForm);
        }

        /// <summary>
        /// Key 67, the TALDAVIO billing command editor, built from the operator alone.
        /// </summary>
        private void ShowCommandBillingControlForm()
        {
            try
            {
                if (commandBillingControlForm != null && !commandBillingControlForm.IsDisposed)
                {
                    commandBillingControlForm.BringToFront();
                }
                else
                {
                    this.NewCommandBillingControlForm();
                    this.ShowForm(commandBillingControlForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewCommandBillingControlForm()
        {
            commandBillingControlForm = new TALDAVIOCommandBillingControlForm(this.dlmsoper);
            this.SetForm(commandBillingControlForm);
        }

        /// <summary>
        /// Key 66, PPP setup.
        /// </summary>
        private void ShowPPPSetupForm()
        {
            try
            {
                if (pPPPSetupForm != null && !pPPPSetupForm.IsDisposed)
                {
                    pPPPSetupForm.BringToFront();
                }
                else
                {
                    this.NewPPPSetupForm();
                    this.ShowForm(pPPPSetupForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewPPPSetupForm()
        {
            // The dotted name 0.0.25.3.0.255 is converted to the string PPPSetupClass takes; the
            // two true flags go straight to PPPSetupForm's constructor.
            PPPSetupClass pPPSetupClass = new PPPSetupClass(this.meter, Common.Common.OBISCode2Hex("0.0.25.3.0.255"));
            pPPPSetupForm = new PPPSetupForm(pPPSetupClass, this.dlmsoper, true, true);
            // The CHAP user name length is set after construction and before SetFormInTabPage
            // places the form.
            pPPPSetupForm.CHAPalgorithmUserNameLen = 63;
            this.SetFormInTabPage(pPPPSetupForm);
        }

        /// <summary>
        /// Key 65, the sub-meter device list.
        /// </summary>
        private void ShowSubMeterConfigureForm()
        {
            try
            {
                if (doryCroatiaCommonListForm != null && !doryCroatiaCommonListForm.IsDisposed)
                {
                    doryCroatiaCommonListForm.BringToFront();
                }
                else
                {
                    this.NewDoryCroatiaCommonListForm();
                    this.ShowForm(doryCroatiaCommonListForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        /// <summary>
        /// Three sub-meter device entries, one each for gas, water and heat, read with class 1
        /// attribute 2 as Integer.
        /// </summary>
        private void NewDoryCroatiaCommonListForm()
        {
            // No meter check: each item carries its own logical name, and the form gets only the
            // list and the operator.
            SmartSet.Forms.Opal.CommonListClass commonListClass = new SmartSet.Forms.Opal.CommonListClass();
            List<DataItem> itemList = new List<DataItem>();
            itemList.Add(new DataItem("Gas Device", "0.1.96.1.0.255", 1, 2, RegisterType.Integer, "--"));
            itemList.Add(new DataItem("Water Device", "0.2.96.1.0.255", 1, 2, RegisterType.Integer, "--"));
            itemList.Add(new DataItem("Heat Device", "0.3.96.1.0.255", 1, 2, RegisterType.Integer, "--"));
            commonListClass.dataItemList = itemList;
            doryCroatiaCommonListForm = new DoryCroatiaCommonListForm(commonListClass, dlmsoper);

            this.SetFormInTabPage(doryCroatiaCommonListForm);
        }
        /// <summary>
        /// Key 62, payment functional parameters.
        /// </summary>
        private void ShowPaymentFunctionalParamForm()
        {
            try
            {
                if (paymentConfigForm != null && !paymentConfigForm.IsDisposed)
                {
                    paymentConfigForm.BringToFront();
                }
                else
                {
                    this.NewPaymentConfigForm();
                    this.ShowForm(paymentConfigForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewPaymentConfigForm()
        {
            // The field is typed PaymentConfigForm but holds the Crot variant; the payment class
            // is bound to the meter and a literal hex logical name.
            paymentConfigForm = new CrotPaymentConfigForm(new PaymentConfigClass(meter, "00005E2C80FF"), this.dlmsoper);
            this.SetFormInTabPage(paymentConfigForm);
        }

        /// <summary>
        /// Key 63, funds functional tables.
        /// </summary>
        private void ShowFundsFunctionalTableForm()
        {
            try
            {
                if (fundsFunctionalTables254Form != null && !fundsFunctionalTables254Form.IsDisposed)
                {
                    fundsFunctionalTables254Form.BringToFront();
                }
                else
                {
                    this.NewFundsFunctionalTables254Form();
                    this.ShowForm(fundsFunctionalTables254Form);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewFundsFunctionalTables254Form()
        {
            // As with the payment editor, the class is bound to the meter and a literal hex
            // logical name without a null test.
            fundsFunctionalTables254Form = new FundsFunctionalTables254Form(new FundsFunctionalTableClass(meter, "00005E2C81FF"), this.dlmsoper);
            this.SetFormInTabPage(fundsFunctionalTables254Form);
        }

        /// <summary>
        /// Key 64, contract functional parameters.
        /// </summary>
        private void ShowConstructFunctionalParamForm()
        {
            try
            {
                if (contractFunctionalParametersWithPaymentBillingForm != null && !contractFunctionalParametersWithPaymentBillingForm.IsDisposed)
                {
                    contractFunctionalParametersWithPaymentBillingForm.BringToFront();
                }
                else
                {
                    this.NewContractFunctionalParametersWithPaymentBillingForm();
                    this.ShowForm(contractFunctionalParametersWithPaymentBillingForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewContractFunctionalParametersWithPaymentBillingForm()
        {
            // The Jade contract-parameters class is bound to the meter and a literal hex logical
            // name, then wrapped in the Crot form.
            contractFunctionalParametersWithPaymentBillingForm = new CrotContractFunctionalParamForm(new SmartSet.Forms.ClassTemplate.Jade.ContractFunctionalParametersClass(meter, "00005E2C82FF"), this.dlmsoper);
            this.SetFormInTabPage(contractFunctionalParametersWithPaymentBillingForm);
        }

        /// <summary>
        /// Key 61; the IHD meter-setting form is built from the operator alone.
        /// </summary>
        private void ShowIHDMeterSettingForm()
        {
            try
            {
                if (tunaMeterSettingForm != null && !tunaMeterSettingForm.IsDisposed)
                {
                    tunaMeterSettingForm.BringToFront();
                }
                else
                {
                    this.NewTunaMeterSettingForm();
                    this.ShowForm(tunaMeterSettingForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewTunaMeterSettingForm()
        {
            tunaMeterSettingForm = new TunaMeterSettingForm(dlmsoper);
            this.SetForm(tunaMeterSettingForm);
        }
        /// <summary>
        /// Key 60; the IHD module-setting form is built from the operator alone.
        /// </summary>
        private void ShowIHDModuleSettingForm()
        {
            try
            {
                if (tunaModuleSettingForm != null && !tunaModuleSettingForm.IsDisposed)
                {
                    tunaModuleSettingForm.BringToFront();
                }
                else
                {
                    this.NewTunaModuleSettingForm();
                    this.ShowForm(tunaModuleSettingForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewTunaModuleSettingForm()
        {
            tunaModuleSettingForm = new TunaModuleSettingForm(this.dlmsoper);
            this.SetForm(tunaModuleSettingForm);
        }

        /// <summary>
        /// Key 59, Tuna demand integration, built from the operator alone.
        /// </summary>
        private void ShowDemandIntegrationForm()
        {
            try
            {
                if (tunaDemandIntegrationForm != null && !tunaDemandIntegrationForm.IsDisposed)
                {
                    tunaDemandIntegrationForm.BringToFront();
                }
                else
                {
                    this.NewTunaDemandIntegrationForm();
                    this.ShowForm(tunaDemandIntegrationForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewTunaDemandIntegrationForm()
        {
            tunaDemandIntegrationForm = new TunaDemandIntegrationForm(this.dlmsoper);
            this.SetForm(tunaDemandIntegrationForm);
        }

        /// <summary>
        /// Key 58. The device-ID list is cached in commListForm.
        /// </summary>
        private void ShowSetDeviceIDForm()
        {
            try
            {
                if (commListForm != null && !commListForm.IsDisposed)
                {
                    commListForm.BringToFront();
                }
                else
                {
                    this.NewCommListForm();
                    this.ShowForm(commListForm);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
            }
        }

        private void NewCommListForm()
        {
            List<DataItem> commonListItemList = new List<DataItem>();
            List<Style> styles = new List<Style>();

            // Five device-ID entries, all class 1 attribute 2: the first read as OctetString, the
            // other four as Integer.
            DataItem deviceId1 = new DataItem("Device ID 1, manufacturing number", "0.0.96.1.0.255", 1, 2, RegisterType.OctetString, "--");
            DataItem deviceId2 = new DataItem("Device ID 2", "0.0.96.1.1.255", 1, 2, RegisterType.Integer, "--");
            DataItem deviceId3 = new DataItem("Device ID 3", "0.0.96.1.2.255", 1, 2, RegisterType.Integer, "--");
            DataItem deviceId4 = new DataItem("Device ID 4", "0.0.96.1.3.255", 1, 2, RegisterType.Integer, "--");
            DataItem deviceId5 = new DataItem("Device ID 5", "0.0.96.1.4.255", 1, 2, RegisterType.Integer, "--");

            commonListItemList.Add(deviceId1);
            commonListItemList.Add(deviceId2);
            commonListItemList.Add(deviceId3);
            commonListItemList.Add(deviceId4);
            commonListItemList.Add(deviceId5);

            // One Style per data item, in the same order as the items, so both lists are five long
            // and pair up by position.
            Style lblStype1 = new Style(48);
            Style lblStype3 = new Style(48);
            Style lblStype4 = new Style(48);
            Style lblStype5 = new Style(48);
            Style lblStype6 = new Style(48);

            styles.Add(lblStype1);
            styles.Add(lblStype3);
            styles.Add(lblStype4);
            styles.Add(lblStype5);
            styles.Add(lblStype6);

            CommonListClass clc = new CommonListClass();
            clc.dataItemList = commonListItemList;
            commListForm = new CommonListWithStyleForm(clc, dlmsoper, styles);
            SetFormInTabPage(commListForm);
        }


        /// <summary>
        /// Key 56.
        /// </summary>
        private void ShowReestablishPDPDelayTimeForm()
        {
            if (reestablishPDPDelayTimeForm != null && !reestablishPDPDelayTimeForm.IsDisposed)
            {
                reestablishPDPDelayTimeForm.BringToFront();
                return;
            }
            this.NewReestablishPDPDelayTimeForm();
            ShowForm(this.reestablishPDPDelayTimeForm);
        }

        private void NewReestablishPDPDelayTimeForm()
        {
            // Edits class 3 attribute 2 of OBIS 0.0.96.8.0.255 as DoubleLong.
            reestablishPDPDelayTimeForm = new IHDPairingForm(new DataItem("Reestablish PDP context", "0.0.96.8.0.255", 3, 2, RegisterType.DoubleLong, "--"), dlmsoper);
            SetForm(reestablishPDPDelayTimeForm);
        }

        /// <summary>
        /// Key 57.
        /// </summary>
        private void ShowSetMeterNumberToIHDForm()
        {
            if (setMeterNumberToIHDForm != null && !setMeterNumberToIHDForm.IsDisposed)
            {
                setMeterNumberToIHDForm.BringToFront();
                return;
            }

            this.NewSetMeterNumberToIHDForm();
            ShowForm(this.setMeterNumberToIHDForm);


        }

        private void NewSetMeterNumberToIHDForm()
        {
            // Edits class 3 attribute 2 of OBIS 1.0.96.1.0.255 as DoubleLong.
            setMeterNumberToIHDForm = new IHDPairingForm(new DataItem("IHD Pairing", "1.0.96.1.0.255", 3, 2, RegisterType.DoubleLong, "--"), dlmsoper);
            SetForm(setMeterNumberToIHDForm);

        }

        /// <summary>
        /// Key 55.
        /// </summary>
        protected void ShowAlarmRegisterForm()
        {
            if (alarmRegisterForm != null && !alarmRegisterForm.IsDisposed)
            {
                alarmRegisterForm.BringToFront();
                return;
            }
            this.NewAlarmRegisterForm();
            ShowForm(this.alarmRegisterForm);
        }

        protected void NewAlarmRegisterForm()
        {
            if (meter != null)
            {
                // The form receives both the alarm register object and the alarm filter object of
                // the meter.
                alarmRegisterForm = new AlarmRegisterForm(dlmsoper, meter.AlarmRegisterClass, meter.AlarmFilterClass);
                SetForm(alarmRegisterForm);
            }
        }

        /// <summary>
        /// Key 54.
        /// </summary>
        protected void ShowGPRSSwitchSingleActionForm()
        {
            if (amberGPRSSwitchSingleActionForm != null && !this.amberGPRSSwitchSingleActionForm.IsDisposed)
            {
                this.amberGPRSSwitchSingleActionForm.BringToFront();
                return;
            }
            this.NewAmberGPRSSwitchSingleActionForm();
            this.ShowForm(this.amberGPRSSwitchSingleActionForm);
        }

        protected void NewAmberGPRSSwitchSingleActionForm()
        {
            if (meter != null)
            {
                // The field is typed MBusSingleActionForm but holds a GPRSSingleActionForm; its
                // title is assigned after SetForm.
                amberGPRSSwitchSingleActionForm = new GPRSSingleActionForm(dlmsoper, meter.GprsSwitchSingleActionClass);
                SetForm(amberGPRSSwitchSingleActionForm);
                amberGPRSSwitchSingleActionForm.Title = "GPRS switch single action";
            }
        }

        /// <summary>
        /// Key 52.
        /// </summary>
        protected void ShowOverVoltageForm()
        {
            if (pakOverVoltageForm != null && !this.pakOverVoltageForm.IsDisposed)
            {
                this.pakOverVoltageForm.BringToFront();
                return;
            }
            this.NewPakOverVoltageForm();
            this.ShowForm(this.pakOverVoltageForm);
        }

        protected void NewPakOverVoltageForm()
        {
            if (meter != null)
            {
                // Over- and under-voltage use the same Pakistan threshold form, told apart only by
                // the meter object and the title set after SetForm.
                pakOverVoltageForm = new PakistanThresholdForm(dlmsoper, meter.PakOverVoltageClass);
                SetForm(pakOverVoltageForm);
                pakOverVoltageForm.Title = "Over voltage";
            }
        }

        /// <summary>
        /// Key 53.
        /// </summary>
        protected void ShowUnderVoltageForm()
        {
            if (pakUnderVoltageForm != null && !this.pakUnderVoltageForm.IsDisposed)
            {
                this.pakUnderVoltageForm.BringToFront();
                return;
            }
            this.NewPakUnderVoltageForm();
            this.ShowForm(this.pakUnderVoltageForm);
        }

        protected void NewPakUnderVoltageForm()
        {
            if (meter != null)
            {
                pakUnderVoltageForm = new PakistanThresholdForm(dlmsoper, meter.PakUnderVoltageClass);
                SetForm(pakUnderVoltageForm);
                pakUnderVoltageForm.Title = "Under voltage";
            }
        }

        /// <summary>
        /// Key 51.
        /// </summary>
        protected void ShowAmberRegisterMonitorForm()
        {
            if (amberRegisterMonitorForm != null && !this.amberRegisterMonitorForm.IsDisposed)
            {
                this.amberRegisterMonitorForm.BringToFront();
                return;
            }
            this.NewAmberRegisterMonitorForm();
            this.ShowForm(this.amberRegisterMonitorForm);
        }

        protected void NewAmberRegisterMonitorForm()
        {
            if (meter != null)
            {
                // Built on the meter's register monitor object.
                amberRegisterMonitorForm = new RegisterMonitorForm(dlmsoper, meter.RegisterMonitroClass);
                SetForm(amberRegisterMonitorForm);
            }
        }

        protected void ShowDateTimeForm()
        {
            // Key 13 opens the shared date-time form; when it is already open, it is switched to
            // tab 0. Key 14 uses tab 1.
            ShowTimeSetupForm(0);
        }
        /// <summary>
        /// Parameter editor by model: India, Amber, Mt_DiB or Tallenor. Other models get
        /// nothing.
        /// </summary>
        protected void ShowParmSetForm()
        {
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                ShowProgParamForm();
            }
            else if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                ShowAmberParamForm();
            }
            else if (Global.metertype == EN_MeterType.Mt_DiB)//Lion
            {
                ShowDiBlParamSetForm();
            }
            else if (Global.metertype == EN_MeterType.Mt_Tallenor)
            {
                ShowTalleNorProgramableParamForm();
            }
        }

        /// <summary>
        /// Reached through key 18 for Tallenor. It raises a live form through the base
        /// BringToFront(form) overload and reports a failure through RecvSubFormMessageState with
        /// en_error, rather than logging it.
        /// </summary>
        private void ShowTalleNorProgramableParamForm()
        {
            try
            {
                if (tallenorProgramableParamForm != null && !tallenorProgramableParamForm.IsDisposed)
                {
                    BringToFront(tallenorProgramableParamForm);
                }
                else
                {
                    this.NewTallenorProgramableParamForm();
                    ShowForm(tallenorProgramableParamForm);
                }
            }
            catch (Exception e)
            {
                this.RecvSubFormMessageState(e.Message, en_state.en_error);
            }
        }

        private void NewTallenorProgramableParamForm()
        {
            if (meter != null)
            {
                // The Tallenor parameter form receives the operator and the whole meter.
                tallenorProgramableParamForm = new TallenorProgramableParamForm(this.dlmsoper, meter);
                SetForm(tallenorProgramableParamForm);
            }
        }

        /// <summary>
        /// Key 18 for Mt_DiB.
        /// </summary>
        private void ShowDiBlParamSetForm()
        {
            if (diBPPParamSetForm != null && !this.diBPPParamSetForm.IsDisposed)
            {
                this.diBPPParamSetForm.BringToFront();
                return;
            }
            this.NewDiBPPParamSetForm();
            this.ShowForm(this.diBPPParamSetForm);
        }

        private void NewDiBPPParamSetForm()
        {
            if (meter != null)
            {
                diBPPParamSetForm = new DiBPPParamSetForm(dlmsoper, meter);
                this.SetForm(diBPPParamSetForm);
            }
        }

        protected void ShowDaylightSavingForm()
        {
            // Key 14 opens the same form as key 13, on tab 1.
            ShowTimeSetupForm(1);
        }
        /// <summary>
        /// Key 9 by model: India gets ThreshForm, Amber its threshold editor, and a DoryHK meter of
        /// sub-type ms_Diamond the Mensa load control; any other combination opens nothing.
        /// </summary>
        protected void ShowAnyThresholdForm()
        {
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                ShowThresholdForm();
            }
            else if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                ShowAmberThresholdForm();
            }
            else if (Global.metertype == EN_MeterType.Mt_DoryHK && Global.meterSubType == EN_MeterSubType.ms_Diamond)
            {
                ShowMensaLoadControl();
            }
        }

        /// <summary>
        /// Shares amberThresholdForm with ShowAmberThresholdForm, so whatever live form sits in
        /// that field is what a later selection raises.
        /// </summary>
        private void ShowMensaLoadControl()
        {
            if (amberThresholdForm != null && !amberThresholdForm.IsDisposed)
            {
                amberThresholdForm.BringToFront();
                return;
            }
            NewMensaLoadControl();
            ShowForm(amberThresholdForm);
        }

        private void NewMensaLoadControl()
        {
            if (meter != null)
            {
                // A limiter object at 0.0.17.0.0.255, converted with OBISCode2Hex, is wrapped in
                // the Mensa load-control form and stored in the Amber threshold field.
                amberThresholdForm = new MensaLoadControlsForm(dlmsoper, new LimiterClass(meter, Common.Common.OBISCode2Hex("0.0.17.0.0.255")));
                SetForm(amberThresholdForm);
            }
        }

        /// <summary>
        /// Key 8: India opens the simple demand-reset form, TuNa the Tuna billing form, and every
        /// other model the demand form.
        /// </summary>
        protected void ShowBillingManagementForm()
        {
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                ShowSingleDemandForm();
                return;
            }
            else if (Global.metertype == EN_MeterType.Mt_TuNa)
            {
                ShowTunaBillingManagementForm();
                return;
            }
            ShowDemandForm();
        }

        private void ShowTunaBillingManagementForm()
        {
            // India and TuNa both cache in simpledemandform, so a live instance from either path
            // is raised by both.
            if (simpledemandform != null && !simpledemandform.IsDisposed)
            {
                simpledemandform.BringToFront();
                return;
            }
            this.NewTunaBillingManagementForm();
            ShowForm(simpledemandform);
        }

        private void NewTunaBillingManagementForm()
        {
            if (meter != null)
            {
                // Built on meter.demandreset, the same object the other demand editors use.
                simpledemandform = new TunaBillingManagementForm(dlmsoper, meter.demandreset);
                SetForm(simpledemandform);
            }
        }
        /// <summary>
        /// Key 3. Each branch opens the tariff form on tab 2, so the result is the same for every
        /// model.
        /// </summary>
        protected void ShowDefaultTariff()
        {
            if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                ShowTariffForm(2);
            }
            else if (Global.metertype == EN_MeterType.Mt_Mars)
            {
                ShowTariffForm(2);
            }
            else
            {
                ShowTariffForm(2);
            }
        }
        /// <summary>
        /// Key 2: tab 1 of the tariff form for every model.
        /// </summary>
        protected void ShowHolidayList()
        {
            if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                ShowTariffForm(1);
            }
            else if (Global.metertype == EN_MeterType.Mt_Mars)
            {
                ShowTariffForm(1);
            }
            else
            {
                ShowTariffForm(1);
            }
        }
        /// <summary>
        /// India sub-type ms_Ivory uses the single-tariff form. Other India sub-types use the shared
        /// tariff form on tab 0, Tallenor uses its own tariff form, and everyone else the shared form.
        /// </summary>
        protected void ShowTariffSchedule()
        {
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                if (Global.meterSubType == EN_MeterSubType.ms_Ivory) //Omega
                {
                    ShowSingleTariffForm();
                }
                else
                {
                    ShowTariffForm(0);
                }
            }
            else if (Global.metertype == EN_MeterType.Mt_Tallenor)
            {
                ShowTallenorTariffForm();
            }
            else
            {
                ShowTariffForm(0);
            }
        }

        /// <summary>
        /// The Tallenor tariff editor uses its own field, so it never shares an instance with
        /// tariffform.
        /// </summary>
        private void ShowTallenorTariffForm()
        {
            if (tallenorTariffForm != null && !tallenorTariffForm.IsDisposed)
            {
                tallenorTariffForm.BringToFront();
                return;
            }
            NewTallenorTariffForm();
            ShowForm(tallenorTariffForm);
        }

        private void NewTallenorTariffForm()
        {
            // Only a Tallenor meter gets the form; for any other meter the field is left
            // unchanged.
            if (meter != null && meter is TallenorMeterClass)
            {
                tallenorTariffForm = new TallenorTariffForm((meter as TallenorMeterClass).tallenorTariffClass, dlmsoper);
                SetForm(tallenorTariffForm);
            }
        }

        /// <summary>
        /// Key 48.
        /// </summary>
        protected void ShowP0LocalPortSetupForm()
        {
            if (amberP0LocalPortSetupForm != null && !amberP0LocalPortSetupForm.IsDisposed)
            {
                amberP0LocalPortSetupForm.BringToFront();
                return;
            }
            this.NewAmberP0LocalPortSetupForm();
            ShowForm(this.amberP0LocalPortSetupForm);
        }

        protected void NewAmberP0LocalPortSetupForm()
        {
            if (meter != null)
            {
                // Built on the meter's IEC local port setup object.
                amberP0LocalPortSetupForm = new IECLocalPortSetupForm(dlmsoper, meter.IecLocalPortSetupClass);
                SetForm(amberP0LocalPortSetupForm);
            }
        }

        /// <summary>
        /// Key 47.
        /// </summary>
        protected void ShowScalerUnitForm()
        {
            if (amberScalerForm != null && !amberScalerForm.IsDisposed)
            {
                amberScalerForm.BringToFront();
                return;
            }
            this.NewAmberScalerForm();
            ShowForm(this.amberScalerForm);
        }

        protected void NewAmberScalerForm()
        {
            if (meter != null)
            {
                // Built on meter.meterbasicstatus, shared with the configuration object and Amber
                // parameter editors.
                amberScalerForm = new AmberScalerForm(dlmsoper, meter.meterbasicstatus);
                SetForm(amberScalerForm);
            }
        }

        /// <summary>
        /// Key 46.
        /// </summary>
        protected void ShowIPv4SetupForm()
        {
            if (iPv4SetupForm != null && !iPv4SetupForm.IsDisposed)
            {
                iPv4SetupForm.BringToFront();
                return;
            }
            this.NewIPv4SetupForm();
            ShowForm(this.iPv4SetupForm);
        }

        protected void NewIPv4SetupForm()
        {
            // meter is dereferenced without a check; with no meter the NullReferenceException
            // reaches treeView1_AfterSelect, which shows it as an error status.
            iPv4SetupForm = new IPv4SetupForm(meter.IPv4SetupClass, dlmsoper);
            SetForm(iPv4SetupForm);
        }

        /// <summary>
        /// Key 76; the same unchecked dereference applies to the IPv6 object.
        /// </summary>
        protected void ShowIPv6SetupForm()
        {
            if (iPv6SetupForm != null && !iPv6SetupForm.IsDisposed)
            {
                iPv6SetupForm.BringToFront();
                return;
            }
            this.NewIPv6SetupForm();
            ShowForm(this.iPv6SetupForm);
        }

        protected void NewIPv6SetupForm()
        {
            iPv6SetupForm = new IPv6SetupForm(meter.IPv6SetupClass, dlmsoper);
            SetForm(iPv6SetupForm);
        }

        /// <summary>
        /// Key 45.
        /// </summary>
        protected void ShowServiceDisplayReadoutListForm()
        {
            if (serviceDisplayReadoutListForm != null && !serviceDisplayReadoutListForm.IsDisposed)
            {
                serviceDisplayReadoutListForm.BringToFront();
                return;
            }
            this.NewServiceDisplayReadoutListForm();
            ShowForm(this.serviceDisplayReadoutListForm);
        }

        protected void NewServiceDisplayReadoutListForm()
        {
            // No meter check. After SetForm, the title is set and all four bSet flags are set to
            // false; the alternate list below gets the same four.
            serviceDisplayReadoutListForm = new AmberDefineLoadProfileForm(dlmsoper, meter.ServiceReadoutListClass);
            SetForm(serviceDisplayReadoutListForm);
            serviceDisplayReadoutListForm.Title = "Service display readout list";
            serviceDisplayReadoutListForm.bSetCapturePeriod = false;
            serviceDisplayReadoutListForm.bSetProfileEntries = false;
            serviceDisplayReadoutListForm.bSetSortMethod = false;
            serviceDisplayReadoutListForm.bSetSortObject = false;
        }

        /// <summary>
        /// Key 44.
        /// </summary>
        protected void ShowAlternateDisplayReadoutListForm()
        {
            if (alternateDisplayReadoutListForm != null && !alternateDisplayReadoutListForm.IsDisposed)
            {
                alternateDisplayReadoutListForm.BringToFront();
                return;
            }
            this.NewAlternateDisplayReadoutListForm();
            ShowForm(this.alternateDisplayReadoutListForm);
        }

        protected void NewAlternateDisplayReadoutListForm()
        {
            // Same as the service list apart from the meter object and the title.
            alternateDisplayReadoutListForm = new AmberDefineLoadProfileForm(dlmsoper, meter.AlternateReadoutListClass);
            SetForm(alternateDisplayReadoutListForm);
            alternateDisplayReadoutListForm.Title = "Alternate display readout list";
            alternateDisplayReadoutListForm.bSetCapturePeriod = false;
            alternateDisplayReadoutListForm.bSetProfileEntries = false;
            alternateDisplayReadoutListForm.bSetSortMethod = false;
            alternateDisplayReadoutListForm.bSetSortObject = false;
        }

        /// <summary>
        /// Key 43.
        /// </summary>
        protected void ShowGeneralDisplayReadoutListForm()
        {
            if (generalDisplayReadoutListForm != null && !generalDisplayReadoutListForm.IsDisposed)
            {
                generalDisplayReadoutListForm.BringToFront();
                return;
            }
            this.NewGeneralDisplayReadoutListForm();
            ShowForm(this.generalDisplayReadoutListForm);
        }

        protected void NewGeneralDisplayReadoutListForm()
        {
            if (meter != null)
            {
                // A general readout-list form is always built first. For Mars it is then replaced
                // by a manual-scroll form on the Mars meter's own object, so only the second
                // instance reaches SetForm. The general form sets three flags and the Mars form
                // four, including bSetCapturePeriod.
                this.generalDisplayReadoutListForm = new SmartSet.Forms.Mars.Config.MarsManualForm(dlmsoper, meter.GeneralReadoutListClass);
                generalDisplayReadoutListForm.Title = "General display readout list";
                generalDisplayReadoutListForm.bSetProfileEntries = false;
                generalDisplayReadoutListForm.bSetSortMethod = false;
                generalDisplayReadoutListForm.bSetSortObject = false;
                if (Global.metertype == EN_MeterType.Mt_Mars)
                {
                    // meter as MarsMeterClass is dereferenced at once, so Mt_Mars with a meter
                    // object of another class throws here.
                    generalDisplayReadoutListForm = new MarsManualForm(dlmsoper, (meter as MarsMeterClass).marsManualScrollDisplay);
                    generalDisplayReadoutListForm.Title = "Manual scroll display";
                    generalDisplayReadoutListForm.bSetCapturePeriod = false;
                    generalDisplayReadoutListForm.bSetProfileEntries = false;
                    generalDisplayReadoutListForm.bSetSortMethod = false;
                    generalDisplayReadoutListForm.bSetSortObject = false;
                }
                SetForm(generalDisplayReadoutListForm);
            }
        }

        /// <summary>
        /// Key 42.
        /// </summary>
        protected void ShowP1PortReadoutListForm()
        {
            if (p1PortReadoutListForm != null && !p1PortReadoutListForm.IsDisposed)
            {
                p1PortReadoutListForm.BringToFront();
                return;
            }
            this.NewP1PortReadoutListForm();
            ShowForm(this.p1PortReadoutListForm);
        }

        protected void NewP1PortReadoutListForm()
        {
            if (meter != null)
            {
                // As with the general list, the P1 form is built first and, for Mars, replaced by
                // the automatic-scroll form on the Mars meter's object before SetForm.
                this.p1PortReadoutListForm = new MarsAutomaticForm(dlmsoper, meter.P1PortReadoutListClass);
                p1PortReadoutListForm.Title = "P1 port readout list";
                p1PortReadoutListForm.bSetCapturePeriod = false;
                p1PortReadoutListForm.bSetProfileEntries = false;
                p1PortReadoutListForm.bSetSortMethod = false;
                p1PortReadoutListForm.bSetSortObject = false;

                if (Global.metertype == EN_MeterType.Mt_Mars)
                {
                    p1PortReadoutListForm = new MarsAutomaticForm(dlmsoper, (meter as MarsMeterClass).marsAutoScrollDisplay);
                    p1PortReadoutListForm.Title = "Automatic scroll display";
                    p1PortReadoutListForm.bSetCapturePeriod = false;
                    p1PortReadoutListForm.bSetProfileEntries = false;
                    p1PortReadoutListForm.bSetSortMethod = false;
                    p1PortReadoutListForm.bSetSortObject = false;
                }
                SetForm(p1PortReadoutListForm);
            }
        }

        /// <summary>
        /// Key 41.
        /// </summary>
        protected void ShowTcpUdpSetupForm()
        {
            if (tcpUdpSetupForm != null && !tcpUdpSetupForm.IsDisposed)
            {
                tcpUdpSetupForm.BringToFront();
                return;
            }
            this.NewTcpUdpSetupForm();
            ShowForm(this.tcpUdpSetupForm);
        }

        protected void NewTcpUdpSetupForm()
        {
            if (meter != null)
            {
                this.tcpUdpSetupForm = new TcpUdpSetupForm(dlmsoper, meter.TcpUdpSetupClass);
                SetForm(this.tcpUdpSetupForm);
            }
        }

        /// <summary>
        /// Key 40.
        /// </summary>
        protected void ShowMBusSingleActionForm()
        {
            if (mbusSingleActionForm != null && !mbusSingleActionForm.IsDisposed)
            {
                mbusSingleActionForm.BringToFront();
                return;
            }
            this.NewMbusSingleActionForm();
            ShowForm(this.mbusSingleActionForm);
        }

        protected void NewMbusSingleActionForm()
        {
            if (meter != null)
            {
                // The same form class serves key 21 with the Amber switch object; this instance
                // gets the M-Bus single action object and its own title.
                mbusSingleActionForm = new MBusSingleActionForm(dlmsoper, meter.MbusSingleActionClass);
                SetForm(mbusSingleActionForm);
                mbusSingleActionForm.Title = "MBus switch single action";
            }
        }

        /// <summary>
        /// Key 39.
        /// </summary>
        protected void ShowMessageHandlerForm()
        {
            if (this.messageHandleForm != null && !messageHandleForm.IsDisposed)
            {
                messageHandleForm.BringToFront();
                return;
            }
            this.NewMessageHandleForm();
            ShowForm(this.messageHandleForm);
        }

        protected void NewMessageHandleForm()
        {
            if (meter != null)
            {
                this.messageHandleForm = new MessageHandleForm(meter.MessageHandleClass, dlmsoper);
                SetForm(this.messageHandleForm);
            }
        }

        /// <summary>
        /// Key 38.
        /// </summary>
        protected void ShowPushSetupAlarmForm()
        {
            if (pushSetupAlarmForm != null && !this.pushSetupAlarmForm.IsDisposed)
            {
                this.pushSetupAlarmForm.BringToFront();
                return;
            }
            this.NewPushSetupAlarmForm();
            ShowForm(this.pushSetupAlarmForm);
        }

        protected void NewPushSetupAlarmForm()
        {
            if (meter != null)
            {
                this.pushSetupAlarmForm = new PushSetupForm(dlmsoper, meter.PushSetupAlarmClass);
                SetForm(this.pushSetupAlarmForm);
                // Each push setup title comes from Const and is set after SetForm; the three push
                // editors differ only in this title and their meter object.
                pushSetupAlarmForm.Title = Const.S_PushSetupAlarm;
            }
        }

        /// <summary>
        /// Key 49.
        /// </summary>
        protected void ShowPushSetupSchedulerForm()
        {
            if (pushSetupSchedulerForm != null && !this.pushSetupSchedulerForm.IsDisposed)
            {
                this.pushSetupSchedulerForm.BringToFront();
                return;
            }
            this.NewPushSetupSchedulerForm();
            ShowForm(this.pushSetupSchedulerForm);
        }

        protected void NewPushSetupSchedulerForm()
        {
            if (meter != null)
            {
                this.pushSetupSchedulerForm = new PushSetupForm(dlmsoper, meter.PushSetupSchedulerClass);
                SetForm(this.pushSetupSchedulerForm);
                pushSetupSchedulerForm.Title = Const.S_PushSetupScheduler;
            }
        }

        /// <summary>
        /// Key 50.
        /// </summary>
        protected void ShowPushSetupCsdSmsForm()
        {
            if (pushSetupCsdSmsForm != null && !this.pushSetupCsdSmsForm.IsDisposed)
            {
                this.pushSetupCsdSmsForm.BringToFront();
                return;
            }
            this.NewPushSetupCsdSmsForm();
            ShowForm(this.pushSetupCsdSmsForm);
        }

        protected void NewPushSetupCsdSmsForm()
        {
            if (meter != null)
            {
                this.pushSetupCsdSmsForm = new PushSetupForm(dlmsoper, meter.PushSetupCsdSmsClass);
                SetForm(this.pushSetupCsdSmsForm);
                pushSetupCsdSmsForm.Title = Const.S_PushSetupCsdSms;
            }
        }

        /// <summary>
        /// Key 37.
        /// </summary>
        protected void ShowMBusPortSetupForm()
        {
            if (mbusPortSetupForm != null && !mbusPortSetupForm.IsDisposed)
            {
                mbusPortSetupForm.BringToFront();
                return;
            }
            this.NewMbusPortSetupForm();
            ShowForm(this.mbusPortSetupForm);
        }

        protected void NewMbusPortSetupForm()
        {
            if (meter != null)
            {
                mbusPortSetupForm = new MbusPortSetupForm(meter.MbusPortSetupClass, dlmsoper);
                SetForm(mbusPortSetupForm);
            }
        }

        /// <summary>
        /// Key 36.
        /// </summary>
        protected void ShowAutoAnswerForm()
        {
            if (autoAnswerForm != null && !autoAnswerForm.IsDisposed)
            {
                autoAnswerForm.BringToFront();
                return;
            }
            this.NewAutoAnswerForm();
            ShowForm(this.autoAnswerForm);
        }

        protected void NewAutoAnswerForm()
        {
            if (meter != null)
            {
                autoAnswerForm = new AutoAnswerForm(meter.AutoAnswerClass, dlmsoper);
                SetForm(autoAnswerForm);
            }
        }

        /// <summary>
        /// Keys 35 and 313 both land here and share the iecHdlcForm field, so opening either raises
        /// the same instance.
        /// </summary>
        protected void ShowIecHdlcSetupForm()
        {
            if (iecHdlcForm != null && !iecHdlcForm.IsDisposed)
            {
                iecHdlcForm.BringToFront();
                return;
            }

            this.NewIecHdlcForm();

            ShowForm(iecHdlcForm);
        }

        /// <summary>
        /// The field is cleared first so that the check below sees only the instance just created.
        /// Mt_DiB, IvoryHK and DoryHK get the DiB variant; all other models get the
        /// generic editor. Both branches assign the field, so the null check always passes.
        /// </summary>
        protected void NewIecHdlcForm()
        {
            if (meter != null)
            {
                iecHdlcForm = null;
                if (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_IvoryHK || Global.metertype == EN_MeterType.Mt_DoryHK)
                {
                    iecHdlcForm = new DiBIECHDLCSetupForm(meter.IecHdlcSetupClass, dlmsoper);
                }
                else
                {
                    iecHdlcForm = new IecHdlcForm(meter.IecHdlcSetupClass, dlmsoper);
                }
                if (iecHdlcForm != null)
                {
                    SetForm(iecHdlcForm);
                }
            }
        }

        /// <summary>
        /// Key 34.
        /// </summary>
        protected void ShowDCUStatusWordForm()
        {
            if (dCUStatusWordForm != null && !dCUStatusWordForm.IsDisposed)
            {
                dCUStatusWordForm.BringToFront();
                return;
            }
            this.NewDCUStatusWordForm();
            ShowForm(this.dCUStatusWordForm);
        }

        protected void NewDCUStatusWordForm()
        {
            if (meter != null)
            {
                dCUStatusWordForm = new DCUStatusWordForm(dlmsoper, meter.DCUStatusWordClass);
                SetForm(dCUStatusWordForm);
            }
        }

        /// <summary>
        /// Key 33.
        /// </summary>
        protected void ShowMBusClientSetupForm()
        {
            if (mBusClientSetupForm != null && !mBusClientSetupForm.IsDisposed)
            {
                mBusClientSetupForm.BringToFront();
                return;
            }
            this.NewMBusClientSetupForm();
            ShowForm(this.mBusClientSetupForm);
        }

        protected void NewMBusClientSetupForm()
        {
            if (meter != null)
            {
                // Mt_DiB uses the DiB variant. Both variants receive the four M-Bus
                // client channels in order, 1 to 4.
                if (Global.metertype == EN_MeterType.Mt_DiB)
                {
                    mBusClientSetupForm = new DiBMBusClientSetupForm(dlmsoper, meter.MBusClientSetupClass_Ch1, meter.MBusClientSetupClass_Ch2,
                        meter.MBusClientSetupClass_Ch3, meter.MBusClientSetupClass_Ch4);
                }
                else
                {
                    mBusClientSetupForm = new MBusClientSetupForm(dlmsoper, meter.MBusClientSetupClass_Ch1, meter.MBusClientSetupClass_Ch2,
                        meter.MBusClientSetupClass_Ch3, meter.MBusClientSetupClass_Ch4);
                }
                SetForm(mBusClientSetupForm);
            }
        }

        /// <summary>
        /// Key 32.
        /// </summary>
        protected void ShowBatchSettingForm()
        {
            if (batchSettingForm != null && !batchSettingForm.IsDisposed)
            {
                batchSettingForm.BringToFront();
                return;
            }
            this.NewBatchSettingForm();
            ShowForm(this.batchSettingForm);
        }

        /// <summary>
        /// The plain batch form is used only for issp meters with sub-type ms_Ivory. Every other
        /// meter, including all non-issp ones, gets the Diamond sync form.
        /// </summary>
        protected void NewBatchSettingForm()
        {
            if (meter != null)
            {
                if (meter.issp && Global.meterSubType == EN_MeterSubType.ms_Ivory)
                {
                    batchSettingForm = new BatchSettingForm(dlmsoper, meter.BatchSettingClass);
                }
                else
                {
                    batchSettingForm = new DiamondSyncForm(dlmsoper, meter.BatchSettingClass);
                }
                SetForm(batchSettingForm);
            }
        }

        /// <summary>
        /// Key 31.
        /// </summary>
        protected void ShowMiscForm()
        {
            if (miscForm != null && !miscForm.IsDisposed)
            {
                miscForm.BringToFront();
                return;
            }
            this.NewMiscForm();
            ShowForm(this.miscForm);
        }

        protected void NewMiscForm()
        {
            if (meter != null)
            {
                miscForm = new MiscForm(dlmsoper, meter.MiscClass);
                SetForm(miscForm);
            }
        }

        /// <summary>
        /// Key 30: TuNa uses its own log form and field; every other model goes through the DiB
        /// path, which picks its variant in NewConfigLogFileForm.
        /// </summary>
        protected void ShowConfigLogFileForm()
        {
            if (Global.metertype == EN_MeterType.Mt_TuNa)
            {
                ShowTunaConfigLogForm();
            }
            else
            {
                ShowDiBConfigLogForm();
            }
        }
        private void ShowIDISConfigLogForm()
        {
            if (configLogFileForm != null && !configLogFileForm.IsDisposed)
            {
                configLogFileForm.BringToFront();
                return;
            }

            this.NewIDISConfigLogFileForm();

            ShowForm(this.configLogFileForm);
        }

        private void NewIDISConfigLogFileForm()
        {
            if (meter != null)
            {
                this.configLogFileForm = new HvctConfigureLogFileForm(dlmsoper, meter.ConfigLogFileClass);
                SetForm(configLogFileForm);
            }
        }
        private void ShowTunaConfigLogForm()
        {
            if (tunaConfigLogForm != null && !tunaConfigLogForm.IsDisposed)
            {
                tunaConfigLogForm.BringToFront();
                return;
            }

            this.NewTunaConfigLogForm();

            ShowForm(this.tunaConfigLogForm);
        }

        private void NewTunaConfigLogForm()
        {
            if (meter != null)
            {
                // Built on the meter's configuration log object.
                this.tunaConfigLogForm = new TunaConfigLogForm(dlmsoper, meter.ConfigLogFileClass);
                SetForm(tunaConfigLogForm);
            }
        }

        private void ShowDiBConfigLogForm()
        {
            if (configLogFileForm != null && !configLogFileForm.IsDisposed)
            {
                configLogFileForm.BringToFront();
                return;
            }

            this.NewConfigLogFileForm();

            ShowForm(this.configLogFileForm);
        }

        /// <summary>
        /// IvoryHK and DoryHK have dedicated forms. For other models, issp meters pick the Ivory-N
        /// form when sub-type ms_Ivory is paired with the IvoryN type, otherwise the SP form.
        /// Non-issp meters pick the HVCT form or the PP form from PpMeterType.
        /// </summary>
        protected void NewConfigLogFileForm()
        {
            // Example: a non-issp meter of a model other than IvoryHK or DoryHK with PpMeterType
            // pmt_HVCT gets HvctConfigureLogFileForm, and the same meter with pmt_LVCT gets
            // PPConfigureLogFileForm.
            if (meter != null)
            {
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_IvoryHK:
                        this.configLogFileForm = new IvoryHKConfigLogFileForm(dlmsoper, meter.ConfigLogFileClass);
                        break;
                    case EN_MeterType.Mt_DoryHK:
                        this.configLogFileForm = new DoryHKConfigLogFileForm(dlmsoper, meter.ConfigLogFileClass);
                        break;
                    default:
                        if (meter.issp)
                        {
                            if (Global.meterSubType == EN_MeterSubType.ms_Ivory && Global.ivoryType == EN_IvoryType.it_IvoryN)
                            {
                                configLogFileForm = new Ivory_NConfigureFileForm(dlmsoper, meter.ConfigLogFileClass);
                            }
                            else
                            {
                                configLogFileForm = new SPConfigureLogFileForm(dlmsoper, meter.ConfigLogFileClass);
                            }
                        }
                        else
                        {
                            if (meter.PpMeterType == EN_PPMeterType.pmt_HVCT)
                            {
                                configLogFileForm = new HvctConfigureLogFileForm(dlmsoper, meter.ConfigLogFileClass);
                            }
                            else
                            {
                                configLogFileForm = new PPConfigureLogFileForm(dlmsoper, meter.ConfigLogFileClass);
                            }
                        }
                        break;
                }
                // Each branch assigns the field, so whatever form was chosen is what SetForm
                // receives.
                SetForm(this.configLogFileForm);
            }
        }

        /// <summary>
        /// Key 29. TuNa, IvoryHK or DoryHK, and all other models cache in three different fields,
        /// so the load-control variants never share an instance.
        /// </summary>
        protected void ShowLoadControlForm()
        {
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_TuNa:
                    ShowTunaLoadControlForm();
                    break;
                case EN_MeterType.Mt_IvoryHK:
                case EN_MeterType.Mt_DoryHK:
                    ShowIDISLoadControlForm();
                    break;
                default:
                    ShowDiBLoadControlForm();
                    break;
            }
        }

        private void ShowIDISLoadControlForm()
        {
            if (idisLoadControlForm != null && !idisLoadControlForm.IsDisposed)
            {
                idisLoadControlForm.BringToFront();
                return;
            }

            this.NewIDISLoadControlForm();

            ShowForm(this.idisLoadControlForm);
        }

        private void NewIDISLoadControlForm()
        {
            if (meter != null)
            {
                // The IDIS form is built first and replaced when the sixth character of
                // meter.metertype is 'A'. The Length > 5 test guards the index: "AB12" keeps the
                // IDIS form and "XXXXXA9" gets the Apus form.
                this.idisLoadControlForm = new IDISLoadControlForm(dlmsoper, meter.LoadControlClass);
                if (!string.IsNullOrEmpty(meter.metertype) && meter.metertype.Length > 5 && meter.metertype[5] == 'A')
                {
                    this.idisLoadControlForm = new ApusLoadControlForm(dlmsoper, meter.LoadControlClass);
                }

                SetForm(idisLoadControlForm);
            }
        }
        private void ShowTunaLoadControlForm()
        {
            if (tunaLoadControlForm != null && !tunaLoadControlForm.IsDisposed)
            {
                tunaLoadControlForm.BringToFront();
                return;
            }

            this.NewTunaLoadControlForm();

            ShowForm(this.tunaLoadControlForm);
        }

        private void NewTunaLoadControlForm()
        {
            if (meter != null)
            {
                // Here the load-control object comes before the operator in the constructor's
                // arguments.
                this.tunaLoadControlForm = new TunaLoadControlForm(meter.LoadControlClass, this.dlmsoper);
                SetForm(tunaLoadControlForm);
            }
        }

        private void ShowDiBLoadControlForm()
        {
            if (loadControlForm != null && !loadControlForm.IsDisposed)
            {
                loadControlForm.BringToFront();
                return;
            }

            this.NewLoadControlForm();

            ShowForm(this.loadControlForm);
        }

        protected void NewLoadControlForm()
        {
            // Only non-issp meters choose by PpMeterType: pmt_LVCT gets the PP CT form and
            // pmt_HVCT the HVCT form. issp meters, and non-issp meters of any other PP type, share
            // the generic form. Example: issp with pmt_HVCT still gets LoadControlForm.
            if (meter != null)
            {
                if (!meter.issp && meter.PpMeterType == EN_PPMeterType.pmt_LVCT)
                {
                    loadControlForm = new DiBPPCTLoadControlForm(dlmsoper, meter.LoadControlClass);
                }
                else if (!meter.issp && meter.PpMeterType == EN_PPMeterType.pmt_HVCT)
                {
                    loadControlForm = new DiBHVCTLoadControlForm(dlmsoper, meter.LoadControlClass);
                }
                else
                {
                    loadControlForm = new LoadControlForm(dlmsoper, meter.LoadControlClass);
                }
                SetForm(this.loadControlForm);
            }
        }
        /// <summary>
        /// Key 28.
        /// </summary>
        protected void ShowAmberDefinedProfileForm()
        {
            if (amberDefineLoadProfileForm != null && !amberDefineLoadProfileForm.IsDisposed)
            {
                amberDefineLoadProfileForm.BringToFront();
                return;
            }
            this.NewAmberDefineLoadProfileForm();
            ShowForm(this.amberDefineLoadProfileForm);
        }

        /// <summary>
        /// Tallenor and Mars reuse their own load-profile editors in this field. Other models get the
        /// Amber definable-profile form.
        /// </summary>
        protected void NewAmberDefineLoadProfileForm()
        {
            if (meter != null)
            {
                if (Global.metertype == EN_MeterType.Mt_Tallenor)
                {
                    // For Tallenor the as-cast is dereferenced directly, so Mt_Tallenor with a
                    // meter of another class throws here.
                    amberDefineLoadProfileForm = new TallenorEnergyLoadProfileConfigForm(dlmsoper, (meter as TallenorMeterClass).tallenorEnergyLoadProfile);
                }
                else if (Global.metertype == EN_MeterType.Mt_Mars)
                {
                    amberDefineLoadProfileForm = new MarsLoadProfileConfigForm(dlmsoper, meter.loadprofile);
                }
                else
                {
                    amberDefineLoadProfileForm = new AmberDefineLoadProfileForm(dlmsoper, meter.AmberDefinableProfile);
                }
                SetForm(amberDefineLoadProfileForm);
            }
        }

        /// <summary>
        /// Key 27.
        /// </summary>
        protected void ShowSoftSerialNo()
        {
            if (softwareSerialNOForm != null && !softwareSerialNOForm.IsDisposed)
            {
                softwareSerialNOForm.BringToFront();
                return;
            }
            this.NewSoftwareSerialNOForm();
            ShowForm(this.softwareSerialNOForm);
        }

        protected void NewSoftwareSerialNOForm()
        {
            if (meter != null)
            {
                // The serial-number form receives the operator and the whole meter.
                softwareSerialNOForm = new SoftwareSerialNOForm(dlmsoper, meter);
                SetForm(softwareSerialNOForm);
            }
        }

        /// <summary>
        /// Key 26.
        /// </summary>
        protected void ShowMetrologyForm()
        {
            if (metrologyForm != null && !metrologyForm.IsDisposed)
            {
                metrologyForm.BringToFront();
                return;
            }
            this.NewMetrologyForm();
            ShowForm(this.metrologyForm);
        }

        /// <summary>
        /// issp meters use the standard metrology form. Others use the PP form when PpMeterType is
        /// pmt_PPDC and the CT form otherwise.
        /// </summary>
        protected void NewMetrologyForm()
        {
            if (meter != null)
            {
                // Example: a non-issp meter with pmt_HVCT or pmt_LVCT gets CTMetrologyForm, and
                // only pmt_PPDC gets the PP form.
                if (meter.issp)
                {
                    metrologyForm = new MetrologyForm(dlmsoper, meter.MetrologyConfig);
                }
                else
                {
                    if (meter.PpMeterType == EN_PPMeterType.pmt_PPDC)
                    {
                        metrologyForm = new PPMeterologyForm(dlmsoper, meter.MetrologyConfig);
                    }
                    else
                    {
                        metrologyForm = new CTMetrologyForm(dlmsoper, meter.MetrologyConfig);
                    }
                }
                SetForm(metrologyForm);
            }
        }

        /// <summary>
        /// Key 25.
        /// </summary>
        protected void ShowExchangeKeyForm()
        {
            if (exchangeKeyForm != null && !exchangeKeyForm.IsDisposed)
            {
                exchangeKeyForm.BringToFront();
                return;
            }
            this.NewExchangeKeyForm();
            ShowForm(this.exchangeKeyForm);
        }

        protected void NewExchangeKeyForm()
        {
            if (meter != null)
            {
                // The key-exchange form receives the operator and the whole meter.
                exchangeKeyForm = new ExchangeKeyForm(dlmsoper, meter);
                SetForm(exchangeKeyForm);
            }
        }

        /// <summary>
        /// Key 24.
        /// </summary>
        protected void ShowPLCRelatedForm()
        {
            if (pLCRelatedForm != null && !pLCRelatedForm.IsDisposed)
            {
                pLCRelatedForm.BringToFront();
                return;
            }
            this.NewPLCRelatedForm();
            ShowForm(this.pLCRelatedForm);
        }

        protected void NewPLCRelatedForm()
        {
            if (meter != null)
            {
                // Six objects of the meter are passed by position: the S-FSK PHY and MAC setup,
                // MAC counters, active initiator, MAC synchronization timeouts, the IEC 61334-4-32
                // LLC setup and the reporting system list.
                pLCRelatedForm = new S_FSKPhyMACSetupForm(dlmsoper, meter.S_FSKPhyMACSetupClass, meter.S_FSKMACCountersClass,
                    meter.S_FSKActiveInitiatorClass, meter.S_FSKMACSynchronizationTimeoutsClass, meter.IEC61334_4_32LLCSetupClass, meter.S_FSKReportingSystemListClass);
                SetForm(this.pLCRelatedForm);
            }
        }

        /// <summary>
        /// Key 23.
        /// </summary>
        protected void ShowSetupConfigForm()
        {
            if (setupConfigForm != null && !setupConfigForm.IsDisposed)
            {
                setupConfigForm.BringToFront();
                return;
            }
            this.NewSetupConfigForm();
            ShowForm(this.setupConfigForm);
        }

        protected void NewSetupConfigForm()
        {
            if (meter != null)
            {
                // Mars reads the GPRS modem and PPP setup from the Mars meter's own objects, the
                // same pair NewMarsGprsModemSetup passes with IPv4 added. Other models use the
                // base meter's objects.
                if (Global.metertype == EN_MeterType.Mt_Mars)
                {
                    var instance = meter as MarsMeterClass;
                    setupConfigForm = new SetupConfigForm(instance.marsGprsModernSetup, instance.marsPppSetup, dlmsoper);
                }
                else
                {
                    setupConfigForm = new SetupConfigForm(meter.GPRSModernSetup, meter.PPPSetup, dlmsoper);
                }
                SetForm(this.setupConfigForm);
            }
        }

        /// <summary>
        /// Key 22.
        /// </summary>
        protected void ShowAmberStatusWordForm()
        {
            if (amberStatusWordForm != null && !amberStatusWordForm.IsDisposed)
            {
                amberStatusWordForm.BringToFront();
                return;
            }
            this.NewAmberStatusWordForm();
            ShowForm(this.amberStatusWordForm);
        }

        protected void NewAmberStatusWordForm()
        {
            if (meter != null)
            {
                amberStatusWordForm = new AmberStatusWordForm(dlmsoper, meter.AmberStatusWord);
                SetForm(amberStatusWordForm);
            }
        }

        /// <summary>
        /// Key 21.
        /// </summary>
        protected void ShowSwitchSingleActionForm()
        {
            if (amberSwitchSingleActionForm != null && !amberSwitchSingleActionForm.IsDisposed)
            {
                amberSwitchSingleActionForm.BringToFront();
                return;
            }
            this.NewAmberSwitchSingleActionForm();
            ShowForm(this.amberSwitchSingleActionForm);
        }

        protected void NewAmberSwitchSingleActionForm()
        {
            if (meter != null)
            {
                // Uses the M-Bus single action form class with the Amber switch object, and unlike
                // the M-Bus and GPRS variants it sets no title.
                amberSwitchSingleActionForm = new MBusSingleActionForm(dlmsoper, meter.AmberSwitchSingleAction);
                SetForm(amberSwitchSingleActionForm);
            }
        }

        /// <summary>
        /// Key 9 for Amber; shares its field with the Mensa load control.
        /// </summary>
        protected void ShowAmberThresholdForm()
        {
            if (amberThresholdForm != null && !amberThresholdForm.IsDisposed)
            {
                amberThresholdForm.BringToFront();
                return;
            }
            this.NewAmberThresholdForm();
            ShowForm(this.amberThresholdForm);
        }

        protected void NewAmberThresholdForm()
        {
            if (meter != null)
            {
                amberThresholdForm = new AmberThresholdForm(dlmsoper, meter.AmberLimiter);
                SetForm(amberThresholdForm);
            }
        }

        /// <summary>
        /// Key 18 for Amber.
        /// </summary>
        protected void ShowAmberParamForm()
        {
            if (amberparamconfig != null && !amberparamconfig.IsDisposed)
            {
                amberparamconfig.BringToFront();
                return;
            }
            this.NewAmberParamConfig();
            ShowForm(amberparamconfig);

        }

        protected void NewAmberParamConfig()
        {
            if (meter != null)
            {
                // Built on meter.meterbasicstatus.
                amberparamconfig = new AmberParamterConfig(dlmsoper, meter.meterbasicstatus);
                SetForm(amberparamconfig);
            }
        }

        /// <summary>
        /// Key 20.
        /// </summary>
        protected void ShowUpdateFirmwareForm()
        {
            if (updateFmform != null && !updateFmform.IsDisposed)
            {
                updateFmform.BringToFront();
                return;
            }
            this.NewUpdateFirmWareForm();
            ShowForm(this.updateFmform);
        }

        /// <summary>
        /// Tallenor and Mars build their editor around an image-transfer object at OBIS 0.0.44.0.0.255.
        /// DoryHK and all other models pass the meter to an upgrade form instead. The meter is not
        /// null-checked here.
        /// </summary>
        protected void NewUpdateFirmWareForm()
        {
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_DoryHK:
                    updateFmform = new UpgradeFirmwareForm(dlmsoper, meter);
                    break;
                case EN_MeterType.Mt_Tallenor:
                    updateFmform = new TallenorUpdateFirwareForm(new ImageTransferClass(meter, Common.Common.OBISCode2Hex("0.0.44.0.0.255")), dlmsoper);
                    break;
                case EN_MeterType.Mt_Mars:
                    updateFmform = new MarsUpdateFirmWareForm(new ImageTransferClass(meter, Common.Common.OBISCode2Hex("0.0.44.0.0.255")), dlmsoper);
                    break;
                default:
                    updateFmform = new UpdateFirmwareForm(dlmsoper, meter);
                    break;
            }

            SetForm(this.updateFmform);
        }

        /// <summary>
        /// Key 330.
        /// </summary>
        protected void ShowFTPForm()
        {
            if (updateFTPform != null && !updateFTPform.IsDisposed)
            {
                updateFTPform.BringToFront();
                return;
            }
            this.NewFTPForm();
            ShowForm(this.updateFTPform);
        }

        protected void NewFTPForm()
        {
            // Uses the generic firmware form with a third argument of true and caches it in
            // updateFTPform, apart from updateFmform, so each key keeps its own instance. There is
            // no meter check.
            updateFTPform = new UpdateFirmwareForm(dlmsoper, meter, true);
            SetForm(this.updateFTPform);
        }

        /// <summary>
        /// Key 331.
        /// </summary>
        protected void ShowImageTransferForm()
        {
            if (imageTransferForm != null && !imageTransferForm.IsDisposed)
            {
                imageTransferForm.BringToFront();
                return;
            }
            this.NewImageTransferForm();
            ShowForm(this.imageTransferForm);
        }

        protected void NewImageTransferForm()
        {
            // The image transfer object is bound to the meter and a literal hex logical name, with
            // no meter check; the form gets a third argument of true.
            ImageTransferClass imageTransferClass = new ImageTransferClass(this.meter, "00002C0000FF");
            this.imageTransferForm = new ImageTransferForm(imageTransferClass, this.dlmsoper, true);
            SetForm(this.imageTransferForm);
        }

        protected void ShowConfigListForm()
        {

        }

        protected void NewConfigListForm()
        {

        }

        /// <summary>
        /// Key 18 for India.
        /// </summary>
        protected void ShowProgParamForm()
        {
            if (programparamform != null && !programparamform.IsDisposed)
            {
                programparamform.BringToFront();
                return;
            }
            this.NewProgParamForm();
            ShowForm(this.programparamform);
        }

        /// <summary>
        /// Sub-type ms_Ivory uses the India parameter form; any other India sub-type uses the
        /// Pakistan form.
        /// </summary>
        protected void NewProgParamForm()
        {
            if (meter != null)
            {
                if (Global.meterSubType == EN_MeterSubType.ms_Ivory) //India
                {
                    programparamform = new ProgramParamForm(dlmsoper, meter.meterparam);
                }
                else
                {
                    programparamform = new PakistanProgramForm(dlmsoper, meter.meterparam);
                }
                SetForm(programparamform);
            }
        }

        /// <summary>
        /// Key 17.
        /// </summary>
        protected void ShowDemandManageForm()
        {
            if (demandmanageform != null && !demandmanageform.IsDisposed)
            {
                demandmanageform.BringToFront();
                return;
            }
            this.NewDemandManageForm();
            ShowForm(this.demandmanageform);
        }

        protected void NewDemandManageForm()
        {
            if (meter != null)
            {
                // IvoryHK and DoryHK share one demand-management variant; every other model gets
                // the generic form, both built on meter.demandreset.
                if (Global.metertype == EN_MeterType.Mt_IvoryHK || Global.metertype == EN_MeterType.Mt_DoryHK)
                {
                    demandmanageform = new IvoryHKDemandManagementForm(dlmsoper, meter.demandreset);
                }
                else
                {
                    demandmanageform = new DemandManageForm(dlmsoper, meter.demandreset);
                }
                SetForm(demandmanageform);
            }
        }

        protected void ShowDownloadHHUForm(int tabindex)
        {
            if (downloadform != null && !downloadform.IsDisposed)
            {
                downloadform.BringToFront();
                return;
            }
            this.NewDownloadHHUForm();
            if (downloadform != null && !downloadform.IsDisposed)
            {
                ShowForm(this.downloadform);
            }
        }

        /// <summary>
        /// India's branch of key 8.
        /// </summary>
        protected void ShowSingleDemandForm()
        {
            if (simpledemandform != null && !simpledemandform.IsDisposed)
            {
                simpledemandform.BringToFront();
                return;
            }
            this.NewSingleDemandForm();
            ShowForm(this.simpledemandform);
        }

        protected void NewSingleDemandForm()
        {
            if (meter != null)
            {
                simpledemandform = new SimpleDemandResetForm(dlmsoper, meter.demandreset);
                SetForm(simpledemandform);
            }
        }

        /// <summary>
        /// The empty catch discards any exception, so a failure while opening this form leaves no
        /// status message or log entry.
        /// </summary>
        protected void ShowSingleTariffForm()
        {
            try
            {
                if (singletariffform != null && !singletariffform.IsDisposed)
                {
                    singletariffform.BringToFront();
                }
                else
                {
                    this.NewSingleTariffForm();
                    ShowForm(this.singletariffform);
                }
            }
            catch { }
        }

        protected void NewSingleTariffForm()
        {
            if (meter != null)
            {
                // Both the meter and its tariff object must be present; otherwise the field keeps
                // its previous value.
                if (meter.tariff != null)
                {
                    singletariffform = new SingleTariffForm(dlmsoper, meter.tariff);
                    SetForm(singletariffform);
                }
            }
        }

        /// <summary>
        /// Key 16.
        /// </summary>
        protected void ShowDownloadHHUForm()
        {
            if (downloadform != null && !downloadform.IsDisposed)
            {
                downloadform.BringToFront();
                return;
            }
            this.NewDownloadHHUForm();
            ShowForm(this.downloadform);
        }

        protected void NewDownloadHHUForm()
        {
            if (meter != null)
            {
                // Among the builders this is the only one that uses pcconfigmanager, treeConfig
                // and meterdatamanager; all three are passed with the operator and the meter.
                downloadform = new DownloadForm(dlmsoper, meter, pcconfigmanager, treeConfig, meterdatamanager);
                SetForm(downloadform);
            }
        }

        /// <summary>
        /// Key 15.
        /// </summary>
        protected void ShowMeterNoForm()
        {
            if (meternoform != null && !meternoform.IsDisposed)
            {
                meternoform.BringToFront();
                return;
            }
            this.NewMeterNOForm();
            ShowForm(this.meternoform);
        }

        protected void NewMeterNOForm()
        {
            if (meter != null)
            {
                // Example: India with sub-type ms_Diamond gets the Pakistan meter-number form,
                // India with ms_Ivory the India1004 form, and every other model the generic
                // MeterNOForm.
                if (Global.metertype == EN_MeterType.Mt_India)
                {
                    if (Global.meterSubType == EN_MeterSubType.ms_Diamond)
                    {
                        meternoform = new PakistanMeterNoForm(dlmsoper, meter);
                    }
                    else
                    {
                        meternoform = new India1004MeterNoForm(dlmsoper, meter);
                    }
                }
                else
                {
                    meternoform = new MeterNOForm(dlmsoper, meter);
                }
                SetForm(meternoform);
            }
        }

        /// <summary>
        /// The callers use tab 0 for the tariff schedule, 1 for the holiday list and 2 for the
        /// default tariff. A live form only changes tab; a new one is shown and switched only if
        /// NewTariffForm produced a live instance, so with no meter ShowForm is skipped entirely.
        /// </summary>
        protected void ShowTariffForm(int index)
        {
            if (tariffform != null && !tariffform.IsDisposed)
            {
                tariffform.BringToFront();
                tariffform.ShowTabPage(index);
                return;
            }
            this.NewTariffForm();
            if (tariffform != null && !tariffform.IsDisposed)
            {
                ShowForm(this.tariffform);
                tariffform.ShowTabPage(index);
            }
        }

        /// <summary>
        /// Puts the meter serial number in the status label. For Mt_DiB, the parameter
        /// version is also appended to the window title. Appending is cumulative, so calling this
        /// twice would add the version twice.
        /// </summary>
        protected void ShowMeterInf()
        {
            if (meter != null)
            {
                // sl_meter is the status label; the serial number is written whenever a meter is
                // attached, whatever the model.
                sl_meter.Text = "Meter:" + meter.serialno;
                if (Global.metertype == EN_MeterType.Mt_DiB && meter.meterparam != null && meter.meterparam.DataParameterVersion != null)
                {
                    this.Text += " " + meter.meterparam.DataParameterVersion.Result;
                }
            }
        }

        /// <summary>
        /// Display-list editor by model. Tallenor receives the whole meter; the others receive only its
        /// display list.
        /// </summary>
        protected void NewDispForm()
        {
            if (meter != null)
            {
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_TuNa:
                        dispform = new TunaDisplayListForm(dlmsoper, meter.DisplayListClass);
                        break;
                    case EN_MeterType.Mt_DoryHK:
                        dispform = new CrotDisplayControlForm(dlmsoper, meter.DisplayListClass);
                        // For DoryHK the Crot display form is built first and replaced by the Apus
                        // form when the sixth character of metertype is 'A', the same test
                        // NewIDISLoadControlForm uses.
                        if (!string.IsNullOrEmpty(meter.metertype) && meter.metertype.Length > 5 && meter.metertype[5] == 'A')
                        {
                            dispform = new ApusDisplayListForm(dlmsoper, meter.DisplayListClass);
                        }
                        break;
                    case EN_MeterType.Mt_IvoryHK:
                        dispform = new IvoryHKDisplayListForm(dlmsoper, meter.DisplayListClass);
                        break;
                    case EN_MeterType.Mt_Tallenor:
                        dispform = new TallenorDisplayForm(this.dlmsoper, meter);
                        break;
                    default:
                        dispform = new DisplayListForm(dlmsoper, meter.DisplayListClass);
                        break;
                }
                SetForm(dispform);
            }
        }

        protected void NewTariffForm()
        {
            if (meter != null)
            {
                // The model tests come before the prepay test, so a DiB meter in prepay mode still
                // gets the Lion form. PrepayTariffForm is reached only by models not named here
                // with pm_Prepay set, such as IvoryHK in prepay mode.
                if (Global.metertype == EN_MeterType.Mt_Amber || Global.metertype == EN_MeterType.Mt_Mars
                    || Global.metertype == EN_MeterType.Mt_India)
                {
                    tariffform = new AmberTariffForm(dlmsoper, meter.tariff);
                }
                else if (Global.metertype == EN_MeterType.Mt_TuNa)//Denmark
                {
                    tariffform = new TunaTariffForm(dlmsoper, meter.tariff);
                }
                else if (Global.metertype == EN_MeterType.Mt_DiB)//Lion
                {
                    tariffform = new LionTariffForm(dlmsoper, meter.tariff);
                }
                else if (Global.prepayMode == EN_PrepayMode.pm_Prepay)
                {
                    tariffform = new PrepayTariffForm(dlmsoper, meter.tariff);
                }
                else
                {
                    tariffform = new TariffForm(dlmsoper, meter.tariff);
                }
                SetForm(tariffform);
            }
        }

        /// <summary>
        /// The default branch of key 8, for models other than India and TuNa.
        /// </summary>
        protected void ShowDemandForm()
        {
            if (demandform != null && !demandform.IsDisposed)
            {
                demandform.BringToFront();
                return;
            }
            this.NewDemandForm();
            ShowForm(this.demandform);
        }

        protected void NewDemandForm()
        {
            if (meter != null)
            {
                demandform = new DemandForm(dlmsoper, meter.demandreset);
                SetForm(demandform);
            }
        }

        protected void ShowMarsConfigTimeSetupForm()
        {
            if (marsConfigClockForm != null && !marsConfigClockForm.IsDisposed)
            {
                marsConfigClockForm.BringToFront();
                marsConfigClockForm.ShowTabPage(0);
                return;
            }
            this.NewMarsDateTimeForm();
            ShowForm(this.marsConfigClockForm);
        }

        protected void ShowTimeSetupForm(int index)
        {
            // A live form is raised and switched to the requested tab; otherwise a new one is
            // built by model and shown.
            if (datetimeform != null && !datetimeform.IsDisposed)
            {
                datetimeform.BringToFront();
                datetimeform.ShowTabPage(index);
                return;
            }
            this.NewDateTimeForm();
            ShowForm(this.datetimeform);
        }

        protected void NewMarsDateTimeForm()
        {
            marsConfigClockForm = new MarsConfigClockForm(meter.timeclock, dlmsoper);
            SetForm(this.marsConfigClockForm);
        }
        protected void NewDateTimeForm()
        {
            // With no meter, the method returns before building and the field keeps its previous
            // value.
            if (meter == null) { return; }
            switch (Global.metertype)
            {
                // Amber and Mars share AmberDateTimeForm, and the default branch builds the same
                // DiB form as Mt_DiB, so an unlisted model gets the DiB clock editor. Every
                // variant is built on meter.timeclock.
                case EN_MeterType.Mt_Amber:
                case EN_MeterType.Mt_Mars:
                    datetimeform = new AmberDateTimeForm(meter.timeclock, dlmsoper);
                    break;
                case EN_MeterType.Mt_TuNa:
                    datetimeform = new TunaDateTimeForm(meter.timeclock, dlmsoper);
                    break;
                case EN_MeterType.Mt_IvoryHK:
                    datetimeform = new IvoryHKDateTimeForm(meter.timeclock, dlmsoper);
                    break;
                case EN_MeterType.Mt_DoryHK:
                    datetimeform = new DoryHKDateTimeForm(meter.timeclock, dlmsoper);
                    break;
                case EN_MeterType.Mt_DiB:
                    datetimeform = new DiBDateTimeForm(meter.timeclock, dlmsoper);
                    break;
                case EN_MeterType.Mt_Tallenor:
                    datetimeform = new TallenorClockForm(meter.timeclock, dlmsoper);
                    break;
                default:
                    datetimeform = new DiBDateTimeForm(meter.timeclock, dlmsoper);
                    break;
            }
            SetForm(this.datetimeform);
        }

        protected void ShowDisplistForm()
        {
            // Key 0. India uses the Pakistan display-list form in its own field; other models go
            // through NewDispForm and dispform.
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                if (pakDisplayListForm != null && !pakDisplayListForm.IsDisposed)
                {
                    pakDisplayListForm.BringToFront();
                    return;
                }
                this.NewPakDisplayListForm();
                ShowForm(pakDisplayListForm);
            }
            else
            {
                if (dispform != null && !dispform.IsDisposed)
                {
                    dispform.BringToFront();
                    return;
                }
                this.NewDispForm();
                ShowForm(this.dispform);
            }
        }
        protected void NewPakDisplayListForm()
        {
            // No meter check; the Pakistan display list is built from the operator alone.
            pakDisplayListForm = new PakistanDisplayListForm(dlmsoper);
            SetForm(pakDisplayListForm);
        }

        protected void ShowThresholdForm()
        {
            if (thresholdform != null && !thresholdform.IsDisposed)
            {
                thresholdform.BringToFront();
                return;
            }
            this.NewThresholdForm();
            ShowForm(this.thresholdform);
        }

        protected void NewThresholdForm()
        {
            // ThreshForm takes neither the meter nor the operator and is built with no check.
            thresholdform = new ThreshForm();
            SetForm(thresholdform);
        }

        /// <summary>
        /// Key 10 by model: DiB, TuNa, IvoryHK and DoryHK get the Tuna-style power-quality profile;
        /// India, Opal and all others the PQ parameter form. Key 329 calls ShowDiBPqParamForm
        /// directly and skips this switch.
        /// </summary>
        protected void ShowPQParamForm()
        {
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_DiB:
                case EN_MeterType.Mt_TuNa:
                case EN_MeterType.Mt_IvoryHK:
                case EN_MeterType.Mt_DoryHK:
                    ShowTunaPqParamForm();
                    break;
                case EN_MeterType.Mt_India:
                case EN_MeterType.Mt_Opal:
                default:
                    ShowDiBPqParamForm();
                    break;
            }
        }

        private void ShowCydelinPQForm()
        {
            if (cydelinPowerQualityForm != null && !cydelinPowerQualityForm.IsDisposed)
            {
                cydelinPowerQualityForm.BringToFront();
                return;
            }
            this.NewCydelinPowerQualityForm();
            ShowForm(this.cydelinPowerQualityForm);
        }

        /// <summary>
        /// The Cydelin power-quality editor reuses the generic profile form. Its title is set after
        /// SetForm.
        /// </summary>
        private void NewCydelinPowerQualityForm()
        {
            if (meter != null)
            {
                cydelinPowerQualityForm = new LoadProfileParamForm(dlmsoper, meter.pqprofile);
                SetForm(cydelinPowerQualityForm);
                cydelinPowerQualityForm.tItle = "Power Quality Load Profile";
            }
        }

        private void ShowTunaPqParamForm()
        {
            if (tunaPqLoadProfileForm != null && !tunaPqLoadProfileForm.IsDisposed)
            {
                tunaPqLoadProfileForm.BringToFront();
                return;
            }
            this.NewTunaPqLoadProfileFormm();
            ShowForm(this.tunaPqLoadProfileForm);
        }

        private void NewTunaPqLoadProfileFormm()
        {
            if (meter != null)
            {

                // The Tuna profile form is built on meter.pqprofile, the object the PQ parameter
                // form also uses, and titled after SetForm.
                tunaPqLoadProfileForm = new TunaLoadProfileConfigForm(dlmsoper, meter.pqprofile);
                SetForm(tunaPqLoadProfileForm);
                tunaPqLoadProfileForm.tItle = "Power Quality Load Profile";

            }
        }

        /// <summary>
        /// Does not call ShowForm: a new form is shown, docked to fill and raised directly, and
        /// only if NewPQParamForm produced a live instance. A failure is passed to
        /// RecvSubFormMessage, which reports it with the normal state rather than en_error.
        /// </summary>
        private void ShowDiBPqParamForm()
        {
            try
            {
                if (pqparamform != null && !pqparamform.IsDisposed)
                {
                    pqparamform.BringToFront();
                }
                else
                {
                    this.NewPQParamForm();
                    if (pqparamform != null && !pqparamform.IsDisposed)
                    {
                        pqparamform.Show();
                        pqparamform.Dock = DockStyle.Fill;
                        pqparamform.BringToFront();
                    }
                }
            }
            catch (Exception e)
            {
                this.RecvSubFormMessage(e.Message);
            }
        }

        protected void NewPQParamForm()
        {
            if (meter != null)
            {
                pqparamform = new PQParamForm(dlmsoper, meter.pqprofile);
                SetForm(this.pqparamform);
            }
        }

        protected void ShowProfileParamForm()
        {
            if (profileform != null && !profileform.IsDisposed)
            {
                profileform.BringToFront();
                return;
            }
            this.NewProfileParamForm();
            ShowForm(this.profileform);
        }

        protected void NewProfileParamForm()
        {
            if (meter != null)
            {
                switch (Global.metertype)
                {
                    // TuNa non-issp gets the TP profile form and TuNa issp the Tuna config form,
                    // both titled "Load Profile"; IvoryHK and DoryHK get the Tuna config form
                    // titled "Energy Load Profile"; other models get the generic form with no
                    // title. The title is set before SetForm here.
                    case EN_MeterType.Mt_TuNa:
                        if (!meter.issp)
                        {
                            profileform = new TunaTPLoadProfileParamForm(dlmsoper, meter.loadprofile);
                        }
                        else
                        {
                            profileform = new TunaLoadProfileConfigForm(dlmsoper, meter.loadprofile);
                        }
                        profileform.tItle = "Load Profile";
                        break;
                    case EN_MeterType.Mt_IvoryHK:
                    case EN_MeterType.Mt_DoryHK:
                        profileform = new TunaLoadProfileConfigForm(dlmsoper, meter.loadprofile);
                        profileform.tItle = "Energy Load Profile";
                        break;
                    default:
                        profileform = new LoadProfileParamForm(dlmsoper, meter.loadprofile);
                        break;
                }
                SetForm(this.profileform);
            }
        }

        /// <summary>
        /// Key 12. Like the DiB PQ path, it skips ShowForm and shows, docks and raises the log form
        /// itself, only if one was built.
        /// </summary>
        protected void ShowCommLogForm()
        {
            if (commlogform != null && !commlogform.IsDisposed)
            {
                commlogform.BringToFront();
                return;
            }
            this.NewCommLogForm();
            if (commlogform != null && !commlogform.IsDisposed)
            {
                commlogform.Show();
                commlogform.Dock = DockStyle.Fill;
                commlogform.BringToFront();
            }
        }

        protected void NewCommLogForm()
        {
            // Does not go through SetForm: the form is made a child of splitContainer1.Panel2
            // directly. TopLevel must be false before Parent is set, because Windows Forms refuses
            // to add a top-level form to another control. It needs no meter, only the log manager.
            commlogform = new CommLogForm(log);
            commlogform.TopLevel = false;
            commlogform.Parent = splitContainer1.Panel2;
        }

        void RecvSubFormMessage(string message)
        {
            // Forwards a sub-form message with the normal state; ShowDiBPqParamForm sends its
            // exception text through here.
            this.RecvSubFormMessageState(message, en_state.en_normal);
        }

        protected override void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // "Prepay" is the one text tag handled, and it returns before the conversion. Every
            // other tag must parse as an int, since Convert.ToInt32 runs before the try block.
            if (e.Node.Tag.ToString().CompareTo("Prepay") == 0)
            {
                return;
            }
            else
            {
                int ii = Convert.ToInt32(e.Node.Tag);
                // The wait cursor covers the whole build and show; finally restores it even when
                // the called method throws.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                try
                {
                    if (dicMethod != null)
                    {
                        MethodEvent me = null;
                        // A key missing from dicMethod, such as 4, does nothing, and the cursor is
                        // still reset.
                        if (dicMethod.TryGetValue(ii, out me) && me != null)
                        {
                            me();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from a Show or New method, such as a NullReferenceException from
                    // a builder without a meter check, are shown as an error status rather than
                    // escaping the handler.
                    ShowStatusMessage(ex.Message, en_state.en_error);
                }
                finally
                {
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // This override releases only the designer container before deferring to the base
            // class.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer setup: sizes the inherited tree, split container and log panel, and wires
        /// AfterSelect, NodeMouseClick, Load and Shown. Without this wiring neither tree building
        /// nor dispatch would run. Layout is suspended while properties change and resumed at the
        /// end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigForm));
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            this.treeView1.Size = new System.Drawing.Size(178, 476);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Size = new System.Drawing.Size(840, 506);
            this.splitContainer1.SplitterDistance = 182;
            // 
            // pnl_Log
            // 
            this.pnl_Log.Location = new System.Drawing.Point(0, 510);
            this.pnl_Log.Size = new System.Drawing.Size(840, 52);
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 584);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ConfigForm_Load);
            this.Shown += new System.EventHandler(this.ConfigForm_Shown);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
