/*
 * Hosts the meter reading window. It builds a navigation tree from the Sys_Read section of the XML
 * tree configuration, filtered by meter type and show mode, and maps tree node ids to methods that
 * open read sub-forms. A click reaches ExecuteMethod, which turns the node tag into an int and
 * looks it up in methodlist; InitMethodList fills that list, and MeterRead_Load adds id 67. Most
 * Show methods reuse a cached sub-form field while it is alive. Otherwise they call a New method
 * that picks a form class from global meter settings, registers it with SetForm and displays it
 * with ShowForm. Failures are reported on the status bar.
 */
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Commands;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Configure.Amber;
using SmartSet.Forms.Configure.Cetus;
using SmartSet.Forms.Configure.DiB;
using SmartSet.Forms.Tallenor;
using SmartSet.Forms.Tallenor.ClassLib;
using SmartSet.Forms.Dcu;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Mars;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.Mars.Read;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Octopus2;
using SmartSet.Forms.Read;
using SmartSet.Forms.Read.DiB;
using SmartSet.Forms.TUNA;
using SmartSet.Forms.Read.IDIS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace SmartSet.Forms
{
    public partial class MeterRead : ContainForm
    {
        /// <summary>
        /// Cached register read sub-form. Like the other form fields below it starts null, so the
        /// first click on its node goes through the New method. Later clicks reuse the same object
        /// until it is disposed, after which a fresh one is built.
        /// </summary>
        private ReadRegForm readregform = null;

        /// <summary>
        /// Holds whichever load profile form NewReadProfileForm picked for the meter type, for
        /// example TallenorReadEnergyLoadProfileForm or ApusReadEnergyLoadProfileForm. A second
        /// click reuses this object instead of choosing the class again.
        /// </summary>
        private ReadProfleForm readprofileform = null;

        /// <summary>
        /// Power quality form chosen in NewReadPQForm. For IvoryHK and DoryHK meters it may hold
        /// ApusReadPowerQualityForm rather than the plain ReadPowerQualityForm.
        /// </summary>
        private ReadPowerQualityForm readpqform = null;

        /// <summary>
        /// Event log form from NewReadLogForm. Its concrete class depends on the meter type and,
        /// for DiB meters, on issp, the sub type and PpMeterType.
        /// </summary>
        private ReadLogFile readlogform = null;

        /// <summary>
        /// Status word form built by NewStatusWordForm. Amber meters never reach it, because
        /// ShowMeterStatusWordForm sends them to amberStatusWordForm.
        /// </summary>
        private ReadStatusWord readstatusform = null;

        /// <summary>
        /// Setting sub-form. ShowSettingForm shows and docks it itself after creation instead of
        /// going through ShowForm.
        /// </summary>
        private ReadSetting readsettingform = null;

        /// <summary>
        /// Basic status form. NewInstanForm sets it to null before choosing a class, so a
        /// constructor that throws leaves null here and the next click builds again rather than
        /// reusing an old form.
        /// </summary>
        private BasicForm Instantform = null;

        /// <summary>
        /// Meter parameter form from NewMeterParamForm. It holds TallenorMeterParameterForm for
        /// Tallenor meters and MeterNewParamForm otherwise.
        /// </summary>
        private BasicForm meterparamform = null;

        /// <summary>
        /// Both ShowBillingDataForm and ShowBillingDataExForm test and assign this one field.
        /// Whichever of the two forms exists first is the one the other method brings to front.
        /// </summary>
        private BasicForm billingdataform = null;

        /// <summary>
        /// Monthly billing form used for meter types that ShowMeterBillingDataForm does not route
        /// to the India, Amber or TuNa forms.
        /// </summary>
        private BasicForm billingform = null;

        /// <summary>
        /// Daily billing form for meter types other than Amber and TuNa, filled by
        /// NewDailyBillingForm.
        /// </summary>
        private BasicForm dailybillingform = null;

        /// <summary>
        /// Declared as TariffForm, but NewTariffForm may store AmberTariffForm, TunaTariffForm,
        /// LionTariffForm or PrepayTariffForm here, depending on meter type and prepay mode.
        /// </summary>
        private TariffForm tariffform = null;

        /// <summary>
        /// Tariff form used only when the meter type is Mt_India with sub type ms_Ivory.
        /// </summary>
        private SingleTariffForm singletariffform = null;

        /// <summary>
        /// Energy accumulation form for meter types without their own branch in ShowEnergyAcum.
        /// </summary>
        private EnergyCumForm energycumform = null;

        /// <summary>
        /// Demand accumulation form for meter types without their own branch in ShowDemandAcum.
        /// </summary>
        private DemandCumForm demandcumform = null;

        /// <summary>
        /// Holds PakistanMeterNoForm, India1004MeterNoForm or MeterNOForm, as picked by
        /// NewMeterNOForm.
        /// </summary>
        private MeterNOForm meternoform = null;

        /// <summary>
        /// Using For Cetus
        /// </summary>
        private CetusReadAll metercetusform = null;

        /// <summary>
        /// Only reached when Global.metertype is Mt_Amber, through ShowMeterDemandReadDataForm
        /// under id 55.
        /// </summary>
        private AmberDemandReadForm amberDemandReadForm = null;

        /// <summary>
        /// Amber monthly billing form. It is reached through id 10 when the meter type is Mt_Amber.
        /// </summary>
        private AmberMonthlyBillingForm amberMonthlyBillingForm = null;

        /// <summary>
        /// Amber daily billing form. It is reached through id 15 when the meter type is Mt_Amber.
        /// </summary>
        private AmberDailyBillingForm amberDailyBillingForm = null;

        /// <summary>
        /// The four MBus fields are declared as ReadProfleForm but hold AmberReadLoadProfileForm
        /// instances, one for each of the meter's AmberMBus1Profile to AmberMBus4Profile objects.
        /// </summary>
        private ReadProfleForm readAmberMBus1ProfileForm = null;

        private ReadProfleForm readAmberMBus2ProfileForm = null;

        private ReadProfleForm readAmberMBus3ProfileForm = null;

        private ReadProfleForm readAmberMBus4ProfileForm = null;

        /// <summary>
        /// Plain ReadProfleForm over the meter's AmberDefinableProfile, titled "Definable Load
        /// Profile".
        /// </summary>
        private ReadProfleForm readAmberDefinedProfileForm = null;

        /// <summary>
        /// The four readout list fields use the same ReadProfleForm class over different list
        /// objects of the meter. Only the Title set in their New methods tells them apart on
        /// screen.
        /// </summary>
        private ReadProfleForm readP1PortReadoutListForm = null;

        private ReadProfleForm readGeneralReadoutListForm = null;

        private ReadProfleForm readAlternateReadoutListForm = null;

        private ReadProfleForm readServiceReadoutlistForm = null;

        /// <summary>
        /// Status word form used for Amber meters in place of readstatusform.
        /// </summary>
        private AmberStatusWordForm amberStatusWordForm = null;

        /// <summary>
        /// Amber meter number form. It has a separate id, 45, from the general meter number form at
        /// id 14.
        /// </summary>
        private AmberMeterNoForm amberMeterNoForm = null;

        /// <summary>
        /// CDMA diagnostic form, built over a diagnostic object that NewCDMADiagnosticForm creates
        /// with a fixed OBIS string.
        /// </summary>
        private Forms.Read.Amber.CDMADiagnosticForm cDMADiagnosticForm = null;

        /// <summary>
        /// Script table form. Unlike most sub-forms it is attached with SetFormInTabPage.
        /// </summary>
        private AmberTarifficationScriptTableForm amberTarifficationScriptTableForm = null;

        /// <summary>
        /// Gas profile form. For DoryHK meters it holds DoryCrotReadGasLoadProfileForm, otherwise
        /// ReadGasProfileForm, and in both cases ReadType is "Gas".
        /// </summary>
        private ReadGasProfileForm readGasProfileForm = null;

        /// <summary>
        /// Water profile form, chosen the same way as the gas form but over DiBWaterLoadProfile and
        /// with ReadType "Water".
        /// </summary>
        private ReadGasProfileForm readWaterProfileForm = null;

        /// <summary>
        /// PLC setup form, built from six related S-FSK and LLC objects of the meter.
        /// </summary>
        private S_FSKPhyMACSetupForm pLCRelatedForm = null;

        /// <summary>
        /// Shared by the time page, id 24, and the daylight page, id 25. ShowTimeSetupForm switches
        /// its tab when the form already exists.
        /// </summary>
        private DateTimeForm datetimeform = null;

        /// <summary>
        /// Clock form for Mars meters under id 81. It is separate from datetimeform and is reset to
        /// tab 0 when reused.
        /// </summary>
        private MarsReadClockForm marsDateTimeRead = null;

        /// <summary>
        /// Power fail form for Mars meters. It is only created when the meter really is a
        /// MarsMeterClass.
        /// </summary>
        private MarsPowerFailReadForm marsPowerFailReadForm = null;

        /// <summary>
        /// Key exchange form, built from the operator and the whole meter object.
        /// </summary>
        private ExchangeKeyForm exchangeKeyForm = null;

        /// <summary>
        /// Software serial number form, built from the operator and the whole meter object.
        /// </summary>
        private SoftwareSerialNOForm softwareSerialNOForm = null;

        /// <summary>
        /// The two multi billing fields use the same MultiBillingForm class. They differ only in
        /// the meter list object passed in and the window Text.
        /// </summary>
        private MultiBillingForm monthlyMultiBillingForm = null;

        private MultiBillingForm dailyMultiBillingForm = null;

        /// <summary>
        /// Sag and swell form. ShowSagSwellForm manages it and docks it itself.
        /// </summary>
        private DiBSagSwellForm diBSagSwellForm = null;

        /// <summary>
        /// Current and voltage harmonic views share the HarmonicForm class. Their New methods give
        /// each one its own object lists and THD read list.
        /// </summary>
        private HarmonicForm harmonicForm = null;

        private HarmonicForm voltageHarmonicForm = null;

        /// <summary>
        /// GPRS modem state word form over the meter's GprsStateWordClass.
        /// </summary>
        private GPRSModemStateWordForm gprsModemStateWordForm = null;

        /// <summary>
        /// Security info form, built from the operator alone.
        /// </summary>
        private PakistanSecurityInfoForm pakistanSecurityInfoForm = null;

        /// <summary>
        /// Declared as BillingForm but holds IDISBillingDataForm over a LoadProfileClass that has
        /// no meter.
        /// </summary>
        private BillingForm billingPeriod1Form = null;

        /// <summary>
        /// Declared as ReadProfleForm but holds ReadLoadProfileFormWithSimpleFilter with the title
        /// "Load Profile with Period 1".
        /// </summary>
        private ReadProfleForm loadProfilePeriod1Form = null;

        /// <summary>
        /// TuNa energy accumulation form. tunaDemandCumForm below has the same declared type but
        /// holds a TunaDemandCumForm.
        /// </summary>
        private TunaEnergyCumForm tunaEnergyCumForm = null;

        private TunaEnergyCumForm tunaDemandCumForm = null;

        /// <summary>
        /// Declared as ReadLogFile but holds TunaEventLogForm over the meter's
        /// TamperEventLogsClass. It is kept apart from readlogform, which shows the general event
        /// logs.
        /// </summary>
        private ReadLogFile tunaTamperEventLogForm = null;

        /// <summary>
        /// TuNa monthly billing form; it holds TunaBillingFormII.
        /// </summary>
        private BasicForm tunaMonthlyBillingForm = null;

        /// <summary>
        /// TuNa daily billing form; it holds TunaDailyBillingFormII.
        /// </summary>
        private BasicForm tunaDailyBillingForm = null;

        /// <summary>
        /// TuNa parameter form. It uses the MeterNewParamForm class, as meterparamform can, but is
        /// cached separately under id 43.
        /// </summary>
        private MeterNewParamForm tunaMeterParamForm = null;

        /// <summary>
        /// TuNa basic status form, a ReadNewInstantParam cached under id 44.
        /// </summary>
        private ReadNewInstantParam tunaBasicStatusForm = null;

        /// <summary>
        /// IvoryHK energy accumulation form, also used for DoryHK meters by ShowEnergyAcum.
        /// </summary>
        private IvoryHKEnergyAccumForm ivoryHKEnergyAccumForm = null;

        /// <summary>
        /// IvoryHK demand form, also used for DoryHK meters by ShowDemandAcum.
        /// </summary>
        private IvoryHKDemandCumForm ivoryHKDemandCumForm = null;

        /// <summary>
        /// Holds the CrotReadCommonListByModuleForm built over a three item read list in
        /// NewCommonReadListForm.
        /// </summary>
        private ReadCommonListWithUnitForm commonReadListForm = null;

        /// <summary>
        /// Declared as ReadGasProfileForm but holds DoryCrotReadGasLoadProfileForm over
        /// HeatLoadProfile with ReadType "Heat".
        /// </summary>
        private ReadGasProfileForm heatLoadProfileForm = null;

        /// <summary>
        /// The three Croatia fields wrap a prepay billing profile, a previous billing date object
        /// and an account form. Each is built over a fixed OBIS string or over the operator alone.
        /// </summary>
        private Forms.Read.Croatia.CrotPrepayBillingDataForm crotPrepayBillingDataForm = null;

        private Forms.Read.Croatia.CrotPrevBillingDateForm crotPrevBillingDateForm = null;

        private Forms.Read.Croatia.CrotPrepayAccountForm crotPrepayAccountForm = null;

        /// <summary>
        /// HHU configuration form, built from the operator and the meter.
        /// </summary>
        private HHUConfigureData hHUConfigureData = null;

        /// <summary>
        /// Declared as DcuFilterForm but holds TallenorErrorStatusForm over the meter's Tallenor
        /// error status words.
        /// </summary>
        private DcuFilterForm tallenorStatusForm = null;

        /// <summary>
        /// The Tallenor fields below are each created from a member of the meter cast to
        /// TallenorMeterClass, or from the meter itself. A non-Tallenor meter makes that cast null,
        /// so creation fails and the exception is reported.
        /// </summary>
        private TallenorCumulativeEnergyForm tallenorEnergyForm = null;

        private TallenorDemandEnergyForm tallenorDemandForm = null;

        private TallenorReadEnergyLoadProfileForm tallenorEnergyLoadProfileForm = null;

        private TallenorReadPowerLoadProfileForm tallenorReadPowerLoadProfileForm = null;

        private TallenorLogicalDeviceNameForm tallenorLogicalDeviceNameForm = null;

        private TallenorMonthlyBillingDataForm tallenorMonthlyBillingDataForm = null;

        private TallenorDailyBillingDataForm tallenorDailybillingDataForm = null;

        private TallenorStandardEventLogForm tallenorStandardEventForm = null;

        private TallenorPowerQualityEventLogForm tallenorPowerQualityEventLogForm = null;

        private TallenorPowerFailureEventLogForm tallenorPowerFailureEventLogForm = null;

        private TallenorFraudEventLogForm tallenorFraudEventLogForm = null;

        private TallenorTariffReadForm tallenorTariffReadForm = null;

        /// <summary>
        /// Only reachable through id 67, which MeterRead_Load registers for Tallenor meters in read
        /// mode.
        /// </summary>
        private TallenorReadAllEventLogForm tallenorReadAllEventLogForm = null;

        /// <summary>
        /// Tallenor tariff form, set to read mode by NewTallenorTariffForm.
        /// </summary>
        private TallenorTariffForm tallenorTariffForm = null;

        /// <summary>
        /// Mars demand form, reached through id 13 when the meter type is Mt_Mars.
        /// </summary>
        private MarsDemandForm marsDemandForm = null;

        /// <summary>
        /// The Mars fields below are built from members of the meter cast to MarsMeterClass.
        /// </summary>
        private MarsMonthlyBillingDataForm marsMonthlyBillingForm = null;

        private MarsInstantaneousProfileForm marsInstantaneousProfileForm = null;

        private MarsStatusWordProfileForm marsStatusWordProfileForm = null;

        private MarsEventProfileForm marsEventProfileForm = null;

        /// <summary>
        /// Monthly billing form built from the whole meter without a cast.
        /// </summary>
        private Octopus2MonthlyBillingForm octopus2MonthlyBillingForm = null;

        /// <summary>
        /// Designer container. imageList1 is created inside it, so Dispose releases the image list
        /// together with the container.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Tree node images. FillTreeNode uses indices 2 and 3, which hold the keys fold.bmp and
        /// foldopen.bmp.
        /// </summary>
        private ImageList imageList1;
        /// <summary>
        /// Builds only the controls and passes nothing to the base form. The meter, operator and
        /// tree configuration fields are not supplied by this constructor.
        /// </summary>
        public MeterRead()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Builds the window for one meter. The meter, DLMS operator and XML tree configuration are
        /// handed to ContainForm, and the methods below use them through meter, dlmsOper and
        /// treeConfig.
        /// </summary>
        public MeterRead(MeterClass _meter, BLL.DLMSOperator _dlmsoper, XMLConfig _treeconfig) : base(_meter, _dlmsoper, _treeconfig)
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Registers the tree node ids this window handles against the methods that open their
        /// sub-forms. The keys are the ints ExecuteMethod gets from a node tag, so key 24 runs
        /// ShowTimePageForm and key 25 runs ShowDayLightPageForm on the same date time form. Ids 1,
        /// 7, 36 and 73 to 80 get no entry here, so a node with one of those values does nothing
        /// when clicked. Id 67 is added later in MeterRead_Load.
        /// </summary>
        protected override void InitMethodList()
        {
            // With a null methodlist nothing is registered, and ExecuteMethod then skips the
            // lookup as well.
            if (this.methodlist != null)
            {
                // Keys 6, 10, 11, 12, 13, 15 and 55 go to dispatcher methods that choose a form
                // from Global.metertype. The other keys open one fixed family of form.
                this.methodlist.Add(2, new MethodEvent(this.ShowReadRegisterForm));
                this.methodlist.Add(3, new MethodEvent(this.ShowReadProfileForm));
                this.methodlist.Add(4, new MethodEvent(this.ShowReadPQForm));
                this.methodlist.Add(5, new MethodEvent(this.ShowReadLogForm));
                this.methodlist.Add(6, new MethodEvent(this.ShowMeterStatusWordForm));
                this.methodlist.Add(8, new MethodEvent(this.ShowInstanForm));
                this.methodlist.Add(9, new MethodEvent(this.ShowParamForm));
                this.methodlist.Add(10, new MethodEvent(this.ShowMeterBillingDataForm));
                this.methodlist.Add(11, new MethodEvent(this.ShowMeterTariffForm));
                this.methodlist.Add(12, new MethodEvent(this.ShowEnergyAcum));
                this.methodlist.Add(13, new MethodEvent(this.ShowDemandAcum));
                this.methodlist.Add(14, new MethodEvent(this.ShowMeterNoForm));
                this.methodlist.Add(15, new MethodEvent(this.ShowMeterDailyBillingForm));
                this.methodlist.Add(16, new MethodEvent(this.ShowGasProfileForm));
                this.methodlist.Add(17, new MethodEvent(this.ShowWateProfileForm));
                this.methodlist.Add(18, new MethodEvent(this.ShowAmberMBus1ProfileForm));
                this.methodlist.Add(19, new MethodEvent(this.ShowAmberMBus2ProfileForm));
                this.methodlist.Add(20, new MethodEvent(this.ShowAmberMBus3ProfileForm));
                this.methodlist.Add(21, new MethodEvent(this.ShowAmberMBus4ProfileForm));
                this.methodlist.Add(22, new MethodEvent(this.ShowAmberDefinedProfileForm));
                this.methodlist.Add(23, new MethodEvent(this.ShowPLCRelatedForm));
                this.methodlist.Add(24, new MethodEvent(this.ShowTimePageForm));
                this.methodlist.Add(25, new MethodEvent(this.ShowDayLightPageForm));
                this.methodlist.Add(26, new MethodEvent(this.ShowExchangeKeyForm));
                this.methodlist.Add(27, new MethodEvent(this.ShowSoftSerialNo));
                this.methodlist.Add(28, new MethodEvent(this.ShowMultiMonthlyBillingForm));
                this.methodlist.Add(29, new MethodEvent(this.ShowMultiDailyBillingForm));
                this.methodlist.Add(30, new MethodEvent(this.ShowP1PortReadoutListForm));
                this.methodlist.Add(31, new MethodEvent(this.ShowGeneralDisplayReadoutListForm));
                this.methodlist.Add(32, new MethodEvent(this.ShowAlternateDisplayReadoutListForm));
                this.methodlist.Add(33, new MethodEvent(this.ShowServiceDisplayReadoutListForm));
                this.methodlist.Add(34, new MethodEvent(this.ShowPakistanSecurityDataForm));
                this.methodlist.Add(35, new MethodEvent(this.ShowSettingForm));
                this.methodlist.Add(37, new MethodEvent(this.ShowGprsStateWordForm));
                this.methodlist.Add(38, new MethodEvent(this.ShowHarmonicForm));
                this.methodlist.Add(39, new MethodEvent(this.ShowVoltageHarmonicForm));
                this.methodlist.Add(40, new MethodEvent(this.ShowBillingPeriod1Form));
                this.methodlist.Add(41, new MethodEvent(this.ShowLoadProfilePeriod1Form));
                this.methodlist.Add(42, new MethodEvent(this.ShowTunaTamperEventLogForm));
                this.methodlist.Add(43, new MethodEvent(this.ShowTunaMeterParameterForm));
                this.methodlist.Add(44, new MethodEvent(this.ShowTunaBasicStatusForm));
                this.methodlist.Add(45, new MethodEvent(this.ShowAmberMeterNoForm));
                this.methodlist.Add(46, new MethodEvent(this.ShowSubMeterInstantValueForm));
                this.methodlist.Add(47, new MethodEvent(this.ShowHeatLoadProfileForm));
                this.methodlist.Add(48, new MethodEvent(this.ShowCrotPrepayBillingDataForm));
                this.methodlist.Add(49, new MethodEvent(this.ShowPrevBillingTimesForm));
                this.methodlist.Add(50, new MethodEvent(this.ShowCrotPrepayAccountForm));
                this.methodlist.Add(51, new MethodEvent(this.ShowCDMADiagnosticForm));
                this.methodlist.Add(52, new MethodEvent(this.ShowHHUConfigureDataForm));
                this.methodlist.Add(53, new MethodEvent(this.ShowAmberTarifficationScriptTableForm));
                this.methodlist.Add(54, new MethodEvent(this.ShowTalleNorStatusForm));
                this.methodlist.Add(55, new MethodEvent(this.ShowMeterDemandReadDataForm));

                // From here on the delegates are built from bare method names; this has the same
                // effect as the this-qualified ones above.
                this.methodlist.Add(56, new MethodEvent(ShowTallenorEnergyLoadProfileForm));
                this.methodlist.Add(57, new MethodEvent(ShowTallenorPowerLoadProfileForm));
                this.methodlist.Add(58, new MethodEvent(ShowLogicDeviceNameForm));
                this.methodlist.Add(59, new MethodEvent(ShowTallenorMonthlyBillingDataForm));
                this.methodlist.Add(60, new MethodEvent(ShowTallenorStandardEventLogForm));
                this.methodlist.Add(61, new MethodEvent(ShowTallenorPowerQualityEventLogForm));
                this.methodlist.Add(62, new MethodEvent(ShowTallenorPowerFailureEventLogForm));
                this.methodlist.Add(63, new MethodEvent(ShowTallenorFraudEventLogForm));
                this.methodlist.Add(64, new MethodEvent(ShowTallenorDailyBillingDataForm));

                this.methodlist.Add(65, new MethodEvent(ShowMarsMonthlyBillingDataForm));
                this.methodlist.Add(66, new MethodEvent(ShowTallenorTariffForm));
                this.methodlist.Add(68, new MethodEvent(ShowOctopus2MonthyBillingDataForm));
                this.methodlist.Add(69, new MethodEvent(ShowMarsInstantaneousProfileForm));
                this.methodlist.Add(70, new MethodEvent(ShowMarsStatusWordProfileForm));
                this.methodlist.Add(71, new MethodEvent(ShowMarsEventProfileForm));
                this.methodlist.Add(72, new MethodEvent(ShowMarsPowerFailReadForm));
                this.methodlist.Add(81, new MethodEvent(ShowMarsDateTimeForm));
                // Key 314 stands apart from the run of small ids. A tree node needs exactly "314"
                // in its value attribute to open CetusReadAll.
                this.methodlist.Add(314, new MethodEvent(ShowCetusRead));
            }
        }

        /// <summary>
        /// Has no try/catch, so a failure while creating the form reaches the catch in
        /// ExecuteMethod and is shown with ShowStatusMessage. It calls the control's own
        /// BringToFront rather than the base helper that takes a form.
        /// </summary>
        private void ShowMarsEventProfileForm()
        {
            if (marsEventProfileForm != null && !marsEventProfileForm.IsDisposed)
            {
                marsEventProfileForm.BringToFront();
            }
            else
            {
                NewMarsEventProfileForm();
                ShowForm(marsEventProfileForm);
            }
        }

        /// <summary>
        /// A meter that is not a MarsMeterClass becomes null through the as cast and is passed to
        /// the constructor as null. With a null meter nothing is created and the field keeps its
        /// old value.
        /// </summary>
        private void NewMarsEventProfileForm()
        {
            if (this.meter != null)
            {
                MarsMeterClass marsMeter = this.meter as MarsMeterClass;
                marsEventProfileForm = new MarsEventProfileForm(marsMeter, this.dlmsOper);
                SetForm(marsEventProfileForm);
            }
        }

        /// <summary>
        /// Same reuse-or-create flow as the Mars event profile, without a try/catch, so errors
        /// surface through ExecuteMethod.
        /// </summary>
        private void ShowMarsStatusWordProfileForm()
        {
            if (marsStatusWordProfileForm != null && !marsStatusWordProfileForm.IsDisposed)
            {
                marsStatusWordProfileForm.BringToFront();
            }
            else
            {
                NewMarsStatusWordProfileForm();
                ShowForm(marsStatusWordProfileForm);
            }
        }

        /// <summary>
        /// Passes the meter as MarsMeterClass; the cast gives null for other meter types.
        /// </summary>
        private void NewMarsStatusWordProfileForm()
        {
            if (this.meter != null)
            {
                MarsMeterClass marsMeter = this.meter as MarsMeterClass;
                marsStatusWordProfileForm = new MarsStatusWordProfileForm(marsMeter, this.dlmsOper);
                SetForm(marsStatusWordProfileForm);
            }
        }

        /// <summary>
        /// Errors from creating or showing the form are caught here and passed to
        /// RecvSubFormMessageState as en_error.
        /// </summary>
        private void ShowMarsInstantaneousProfileForm()
        {
            try
            {
                if (marsInstantaneousProfileForm != null && !marsInstantaneousProfileForm.IsDisposed)
                {
                    BringToFront(marsInstantaneousProfileForm);
                }
                else
                {
                    NewmarsInstantaneousProfileForm();
                    ShowForm(marsInstantaneousProfileForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Has no meter null check. A null meter or a non-Mars meter makes marsMeter null, so
        /// reading marsInstantaneousProfile throws NullReferenceException, which
        /// ShowMarsInstantaneousProfileForm catches and reports.
        /// </summary>
        private void NewmarsInstantaneousProfileForm()
        {
            MarsMeterClass marsMeter = this.meter as MarsMeterClass;
            marsInstantaneousProfileForm = new MarsInstantaneousProfileForm(marsMeter.marsInstantaneousProfile, dlmsOper);
            SetForm(marsInstantaneousProfileForm);
        }

        /// <summary>
        /// Reuses the monthly billing form while alive; creation errors go to the status bar as
        /// en_error.
        /// </summary>
        private void ShowOctopus2MonthyBillingDataForm()
        {
            try
            {
                if (octopus2MonthlyBillingForm != null && !octopus2MonthlyBillingForm.IsDisposed)
                {
                    BringToFront(octopus2MonthlyBillingForm);
                }
                else
                {
                    NewOctopus2MonthlyBillingForm();
                    ShowForm(octopus2MonthlyBillingForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }


        /// <summary>
        /// Passes the whole meter, so no cast can fail here.
        /// </summary>
        private void NewOctopus2MonthlyBillingForm()
        {
            octopus2MonthlyBillingForm = new Octopus2MonthlyBillingForm(this.meter, this.dlmsOper);
            SetForm(octopus2MonthlyBillingForm);
        }


        /// <summary>
        /// Registered only at load time, as id 67, for Tallenor meters in read mode, so
        /// InitMethodList never refers to it.
        /// </summary>
        private void ShowTallenorReadAllEventLogs()
        {
            try
            {
                if (tallenorReadAllEventLogForm != null && !tallenorReadAllEventLogForm.IsDisposed)
                {
                    BringToFront(tallenorReadAllEventLogForm);
                }
                else
                {
                    NewTallenorReadAllEventLogForm();
                    ShowForm(tallenorReadAllEventLogForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// The form gets the meter as TallenorMeterClass, which is null for other meter types.
        /// </summary>
        private void NewTallenorReadAllEventLogForm()
        {
            tallenorReadAllEventLogForm = new TallenorReadAllEventLogForm(this.meter as TallenorMeterClass, dlmsOper);
            SetForm(tallenorReadAllEventLogForm);
        }


        /// <summary>
        /// Opens the Tallenor tariff form under id 66. Errors from the cast or the constructor are
        /// reported as en_error.
        /// </summary>
        private void ShowTallenorTariffForm()
        {
            try
            {
                if (tallenorTariffForm != null && !tallenorTariffForm.IsDisposed)
                {
                    BringToFront(tallenorTariffForm);
                }
                else
                {

                    NewTallenorTariffForm();
                    ShowForm(tallenorTariffForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewTallenorTariffForm()
        {
            // The form edits the Tallenor tariff object in place and is set to read mode before it is
            // attached.
            tallenorTariffForm = new TallenorTariffForm((this.meter as TallenorMeterClass).tallenorTariffClass, this.dlmsOper);
            tallenorTariffForm.showType = EN_ShowType.ST_Read;
            SetForm(tallenorTariffForm);
        }



        /// <summary>
        /// Opens the Mars monthly billing form under id 65.
        /// </summary>
        private void ShowMarsMonthlyBillingDataForm()
        {
            try
            {
                if (marsMonthlyBillingForm != null && !marsMonthlyBillingForm.IsDisposed)
                {
                    BringToFront(marsMonthlyBillingForm);
                }
                else
                {
                    NewMarsMonthlyBillingForm();
                    ShowForm(marsMonthlyBillingForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// A non-Mars meter makes the cast null, so reading marsMonthlyBillingData throws; the
        /// caller's catch reports it.
        /// </summary>
        private void NewMarsMonthlyBillingForm()
        {
            marsMonthlyBillingForm = new MarsMonthlyBillingDataForm((this.meter as MarsMeterClass).marsMonthlyBillingData, this.dlmsOper);
            SetForm(marsMonthlyBillingForm);
        }


        /// <summary>
        /// Opens the Tallenor daily billing form under id 64.
        /// </summary>
        private void ShowTallenorDailyBillingDataForm()
        {
            try
            {
                if (tallenorDailybillingDataForm != null && !tallenorDailybillingDataForm.IsDisposed)
                {
                    BringToFront(tallenorDailybillingDataForm);
                }
                else
                {
                    NewTallenorDailybillingDataForm();
                    ShowForm(tallenorDailybillingDataForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Built over tallenorDailyBillingLoadProfile. A non-Tallenor meter throws here and the
        /// exception is caught by the caller.
        /// </summary>
        private void NewTallenorDailybillingDataForm()
        {
            tallenorDailybillingDataForm = new TallenorDailyBillingDataForm((this.meter as TallenorMeterClass).tallenorDailyBillingLoadProfile, this.dlmsOper);
            SetForm(tallenorDailybillingDataForm);
        }


        /// <summary>
        /// Opens the Tallenor fraud event log under id 63.
        /// </summary>
        private void ShowTallenorFraudEventLogForm()
        {
            try
            {
                if (tallenorFraudEventLogForm != null && !tallenorFraudEventLogForm.IsDisposed)
                {
                    BringToFront(tallenorFraudEventLogForm);
                }
                else
                {
                    NewTallenorFraudEventLogForm();
                    ShowForm(tallenorFraudEventLogForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }


        /// <summary>
        /// Built over tallenorFraudEventLog of the meter cast to TallenorMeterClass.
        /// </summary>
        private void NewTallenorFraudEventLogForm()
        {
            tallenorFraudEventLogForm = new TallenorFraudEventLogForm((this.meter as TallenorMeterClass).tallenorFraudEventLog, this.dlmsOper);
            SetForm(tallenorFraudEventLogForm);
        }

        /// <summary>
        /// Opens the Tallenor power failure event log under id 62.
        /// </summary>
        private void ShowTallenorPowerFailureEventLogForm()
        {
            try
            {
                if (tallenorPowerFailureEventLogForm != null && !tallenorPowerFailureEventLogForm.IsDisposed)
                {
                    BringToFront(tallenorPowerFailureEventLogForm);
                }
                else
                {
                    NewTallenorPowerFailureEventLogForm();
                    ShowForm(tallenorPowerFailureEventLogForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Built over tallenorPowerFailureEventLog of the Tallenor meter.
        /// </summary>
        private void NewTallenorPowerFailureEventLogForm()
        {
            tallenorPowerFailureEventLogForm = new TallenorPowerFailureEventLogForm((this.meter as TallenorMeterClass).tallenorPowerFailureEventLog, this.dlmsOper);
            SetForm(tallenorPowerFailureEventLogForm);
        }

        /// <summary>
        /// Opens the Tallenor power quality event log under id 61.
        /// </summary>
        private void ShowTallenorPowerQualityEventLogForm()
        {
            try
            {
                if (tallenorPowerQualityEventLogForm != null && !tallenorPowerQualityEventLogForm.IsDisposed)
                {
                    BringToFront(tallenorPowerQualityEventLogForm);
                }
                else
                {
                    NewTallenorPowerQualityEventLogForm();
                    ShowForm(tallenorPowerQualityEventLogForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Built over tallenorPowerQualityEventLog of the Tallenor meter.
        /// </summary>
        private void NewTallenorPowerQualityEventLogForm()
        {
            tallenorPowerQualityEventLogForm = new TallenorPowerQualityEventLogForm((this.meter as TallenorMeterClass).tallenorPowerQualityEventLog, this.dlmsOper);
            SetForm(tallenorPowerQualityEventLogForm);
        }

        /// <summary>
        /// Opens the Tallenor standard event log under id 60.
        /// </summary>
        private void ShowTallenorStandardEventLogForm()
        {
            try
            {
                if (tallenorStandardEventForm != null && !tallenorStandardEventForm.IsDisposed)
                {
                    BringToFront(tallenorStandardEventForm);
                }
                else
                {
                    NewTallenorStandardEventLogForm();
                    ShowForm(tallenorStandardEventForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Built over tallenorStandardEventLog of the Tallenor meter.
        /// </summary>
        private void NewTallenorStandardEventLogForm()
        {
            tallenorStandardEventForm = new TallenorStandardEventLogForm((this.meter as TallenorMeterClass).tallenorStandardEventLog, this.dlmsOper);
            SetForm(tallenorStandardEventForm);
        }

        /// <summary>
        /// Opens the Tallenor monthly billing form under id 59 through NewTallenorBillingDataForm.
        /// </summary>
        private void ShowTallenorMonthlyBillingDataForm()
        {
            try
            {
                if (tallenorMonthlyBillingDataForm != null && !tallenorMonthlyBillingDataForm.IsDisposed)
                {
                    BringToFront(tallenorMonthlyBillingDataForm);
                }
                else
                {
                    NewTallenorBillingDataForm();
                    ShowForm(tallenorMonthlyBillingDataForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Despite the shorter name, this builds the monthly form over
        /// tallenorMonthlyBillingLoadProfile.
        /// </summary>
        private void NewTallenorBillingDataForm()
        {
            tallenorMonthlyBillingDataForm = new TallenorMonthlyBillingDataForm((this.meter as TallenorMeterClass).tallenorMonthlyBillingLoadProfile, this.dlmsOper);
            SetForm(tallenorMonthlyBillingDataForm);
        }

        /// <summary>
        /// Opens the logical device name form under id 58.
        /// </summary>
        private void ShowLogicDeviceNameForm()
        {
            try
            {
                if (tallenorLogicalDeviceNameForm != null && !tallenorLogicalDeviceNameForm.IsDisposed)
                {
                    BringToFront(tallenorLogicalDeviceNameForm);
                }
                else
                {
                    NewTallenorLogicalDeviceNameForm();
                    ShowForm(tallenorLogicalDeviceNameForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Unlike most Tallenor forms it gets the whole meter as TallenorMeterClass, not one member
        /// of it.
        /// </summary>
        private void NewTallenorLogicalDeviceNameForm()
        {

            tallenorLogicalDeviceNameForm = new TallenorLogicalDeviceNameForm(this.meter as TallenorMeterClass, this.dlmsOper);
            SetForm(tallenorLogicalDeviceNameForm);
        }

        /// <summary>
        /// Opens the Tallenor power load profile under id 57.
        /// </summary>
        private void ShowTallenorPowerLoadProfileForm()
        {
            try
            {
                if (tallenorReadPowerLoadProfileForm != null && !tallenorReadPowerLoadProfileForm.IsDisposed)
                {
                    BringToFront(tallenorReadPowerLoadProfileForm);
                }
                else
                {
                    NewTallenorPowerLoadProfile();
                    ShowForm(tallenorReadPowerLoadProfileForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Checks the meter for null but not its type; a non-Tallenor meter still throws when the
        /// member is read.
        /// </summary>
        private void NewTallenorPowerLoadProfile()
        {
            if (this.meter != null)
            {
                tallenorReadPowerLoadProfileForm = new TallenorReadPowerLoadProfileForm((this.meter as TallenorMeterClass).tallenorPowerLoadProfile, this.dlmsOper);
                SetForm(tallenorReadPowerLoadProfileForm);
            }
        }

        /// <summary>
        /// Opens the Tallenor energy load profile under id 56.
        /// </summary>
        private void ShowTallenorEnergyLoadProfileForm()
        {
            try
            {
                if (tallenorEnergyLoadProfileForm != null && !tallenorEnergyLoadProfileForm.IsDisposed)
                {
                    BringToFront(tallenorEnergyLoadProfileForm);
                }
                else
                {
                    NewTallenorEnergyLoadProfile();
                    ShowForm(tallenorEnergyLoadProfileForm);

                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Built over tallenorEnergyLoadProfile. A null meter leaves the field as it was.
        /// </summary>
        private void NewTallenorEnergyLoadProfile()
        {
            if (this.meter != null)
            {
                tallenorEnergyLoadProfileForm = new TallenorReadEnergyLoadProfileForm((this.meter as TallenorMeterClass).tallenorEnergyLoadProfile, this.dlmsOper);
                SetForm(tallenorEnergyLoadProfileForm);
            }
        }

        /// <summary>
        /// Opens the Tallenor error status form under id 54.
        /// </summary>
        private void ShowTalleNorStatusForm()
        {
            try
            {
                if (tallenorStatusForm != null && !tallenorStatusForm.IsDisposed)
                {
                    BringToFront(tallenorStatusForm);
                }
                else
                {

                    NewTallenorStatusForm();
                    ShowForm(tallenorStatusForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Passes the operator and the tallenorErrorStatus words, with null for the other three
        /// constructor arguments. The result is stored in a DcuFilterForm field.
        /// </summary>
        private void NewTallenorStatusForm()
        {
            tallenorStatusForm = new TallenorErrorStatusForm(dlmsOper, null, null, (this.meter as TallenorMeterClass).tallenorErrorStatusWords.tallenorErrorStatus, null);
            SetForm(tallenorStatusForm);
        }

        /// <summary>
        /// Opens the script table form under id 53, reporting creation errors as en_error.
        /// </summary>
        private void ShowAmberTarifficationScriptTableForm()
        {
            try
            {
                if (amberTarifficationScriptTableForm != null && !amberTarifficationScriptTableForm.IsDisposed)
                {
                    BringToFront(amberTarifficationScriptTableForm);
                }
                else
                {
                    NewAmberTarifficationScriptTableForm();
                    ShowForm(amberTarifficationScriptTableForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// The script table object is built from the meter and a fixed OBIS hex string. The form is
        /// placed with SetFormInTabPage instead of SetForm.
        /// </summary>
        private void NewAmberTarifficationScriptTableForm()
        {
            amberTarifficationScriptTableForm = new AmberTarifficationScriptTableForm(new ScriptTableClass(
                this.meter, "00000A0064FF"),
                this.dlmsOper);
            SetFormInTabPage(amberTarifficationScriptTableForm);
        }

        /// <summary>
        /// Opens the HHU configuration form under id 52. Outside view mode CheckView hides node 52,
        /// so this id is reachable only in view mode, and there only for meter types whose list
        /// admits it.
        /// </summary>
        private void ShowHHUConfigureDataForm()
        {
            try
            {
                if (hHUConfigureData != null && !hHUConfigureData.IsDisposed)
                {
                    BringToFront(hHUConfigureData);
                }
                else
                {
                    NewHHUConfigureData();
                    ShowForm(hHUConfigureData);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Operator first, then the meter, in this constructor.
        /// </summary>
        private void NewHHUConfigureData()
        {
            hHUConfigureData = new HHUConfigureData(dlmsOper, meter);
            SetForm(hHUConfigureData);
        }

        /// <summary>
        /// FillTreeView has to run before SaveOriginalTreeNodes so the saved copy holds the
        /// filtered tree. Id 67 is registered only for Tallenor meters in read mode, after the tree is
        /// built, which keeps InitMethodList free of a second Add for the same key.
        /// </summary>
        protected void MeterRead_Load(object sender, EventArgs e)
        {
            // FillTreeView clears the tree first, so the nodes come only from the current
            // treeConfig.
            this.FillTreeView();
            this.SaveOriginalTreeNodes();
            // Writes the meter serial number to the status bar once the tree is ready.
            this.ShowMeterInf();
            // In view mode CheckView still lets node 67 through for Tallenor meters, but without
            // this entry ExecuteMethod finds no method and the click does nothing.
            if (Global.metertype == EN_MeterType.Mt_Tallenor && showType == EN_ShowType.ST_Read)
            {
                methodlist.Add(67, new MethodEvent(ShowTallenorReadAllEventLogs));
            }
        }

        /// <summary>
        /// Shows "Meter:" followed by the meter's serialno. With a null meter the status bar keeps
        /// its current text.
        /// </summary>
        private void ShowMeterInf()
        {
            if (this.meter != null)
            {
                this.statusbar.Text = "Meter:" + this.meter.serialno;
            }
        }

        /// <summary>
        /// Only the children of root elements named Global.Sys_Read become top level tree nodes. If
        /// several such sections exist, their nodes are appended in document order. With a null
        /// config or root element the tree is only cleared and expanded. The method is virtual, so
        /// a derived window can build a different tree.
        /// </summary>
        protected virtual void FillTreeView()
        {
            this.treeView1.Nodes.Clear();
            if (this.treeConfig != null && this.treeConfig.RootElement != null)
            {
                foreach (XmlNode xmlnode in this.treeConfig.RootElement.ChildNodes)
                {
                    if (xmlnode.Name == Global.Sys_Read)
                    {
                        // Each child goes through FillTreeNode, which handles its subtree
                        // recursively.
                        foreach (XmlNode node in xmlnode.ChildNodes)
                        {
                            this.FillTreeNode(node, this.treeView1.Nodes);
                        }
                    }
                }
            }
            // Expands every level, so nested read nodes are visible without clicking.
            this.treeView1.ExpandAll();
        }

        /// <summary>
        /// Copies one XML element into a TreeNode, recursively. Example: a node element named
        /// Billing with value 10, holding a child named Daily with value 15, yields a tree node
        /// with text Billing and tag "10" that contains a child tagged "15". This holds only if
        /// CheckView accepts both values.
        /// </summary>
        private void FillTreeNode(XmlNode tmpnode, TreeNodeCollection treenodes)
        {
            // Elements with any other name, and null input, are skipped together with everything
            // beneath them.
            if (tmpnode == null || tmpnode.Name != "node")
            {
                return;
            }
            XmlAttribute xmlAttribute = tmpnode.Attributes["name"];
            // Without a name attribute no tree node is made, so the element's children are dropped
            // too.
            if (xmlAttribute != null)
            {
                TreeNode treeNode = new TreeNode(xmlAttribute.Value);
                xmlAttribute = tmpnode.Attributes["value"];
                // The value is checked before the node is added. A missing or rejected value
                // therefore drops the whole subtree, including children that CheckView would have
                // accepted.
                if (xmlAttribute != null && this.CheckView(xmlAttribute.Value))
                {
                    // The tag stays a string; ExecuteMethod converts it to the int key of
                    // methodlist.
                    treeNode.Tag = xmlAttribute.Value;
                    // Index 2 is used when the node is not selected and index 3 when it is.
                    treeNode.ImageIndex = 2;
                    treeNode.SelectedImageIndex = 3;
                    treenodes.Add(treeNode);
                    foreach (XmlNode node in tmpnode.ChildNodes)
                    {
                        this.FillTreeNode(node, treeNode.Nodes);
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether a tree node id is shown. In view mode, DiB, India, Tallenor and TuNa meters
        /// get a fixed allow-list and every other meter type shows everything. Outside view mode,
        /// id 52 is always hidden. The "Prepay" node is hidden only when reading a DoryHK meter
        /// with no prepay mode.
        /// </summary>
        private bool CheckView(string val)
        {
            // View mode returns from inside this switch, so the later checks for 52 and "Prepay"
            // never apply there. For that reason an India meter in view mode does show id 52.
            if (this.showType == EN_ShowType.ST_View)
            {
                switch (Global.metertype)
                {
                    // DiB meters in view mode: for example "8" is shown and "12" is hidden,
                    // because "12" is not in this list.
                    case EN_MeterType.Mt_DiB:
                        switch (val)
                        {
                            case "3":
                            case "4":
                            case "5":
                            case "8":
                            case "9":
                            case "10":
                            case "11":
                            case "15":
                            case "16":
                            case "17":
                                return true;
                        }
                        return false;
                    // India meters in view mode get seven ids, including "52", which is hidden in
                    // every non-view mode.
                    case EN_MeterType.Mt_India:
                        switch (val)
                        {
                            case "3":
                            case "5":
                            case "8":
                            case "9":
                            case "10":
                            case "11":
                            case "52":
                                return true;
                        }
                        return false;
                    // The Tallenor list includes "67". That id only has a method when
                    // MeterRead_Load ran in read mode.
                    case EN_MeterType.Mt_Tallenor:
                        switch (val)
                        {
                            case "8":
                            case "9":
                            case "12":
                            case "13":
                            case "54":
                            case "56":
                            case "57":
                            case "59":
                            case "60":
                            case "61":
                            case "62":
                            case "63":
                            case "64":
                            case "66":
                            case "67":
                                return true;
                        }
                        return false;
                    // TuNa meters in view mode also see their own ids 42 to 44 alongside the
                    // shared ones.
                    case EN_MeterType.Mt_TuNa:
                        switch (val)
                        {
                            case "3":
                            case "4":
                            case "5":
                            case "8":
                            case "9":
                            case "10":
                            case "11":
                            case "15":
                            case "42":
                            case "43":
                            case "44":
                                return true;
                        }
                        return false;
                    // Other meter types, such as Amber or Mars, show every node in view mode.
                    default:
                        return true;
                }
            }
            // Outside view mode id 52 is hidden for every meter type.
            if (val == "52")
            {
                return false;
            }
            // Example: a DoryHK read window in pm_NoPrepay drops a node whose value is "Prepay".
            // Under pm_Prepay the node stays, and ExecuteMethod ignores clicks on it.
            if (this.showType == EN_ShowType.ST_Read && Global.metertype == EN_MeterType.Mt_DoryHK && Global.prepayMode == EN_PrepayMode.pm_NoPrepay && val.CompareTo("Prepay") == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the CDMA diagnostic form under id 51.
        /// </summary>
        private void ShowCDMADiagnosticForm()
        {
            try
            {
                if (cDMADiagnosticForm != null && !cDMADiagnosticForm.IsDisposed)
                {
                    BringToFront(cDMADiagnosticForm);
                }
                else
                {
                    NewCDMADiagnosticForm();
                    ShowForm(cDMADiagnosticForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewCDMADiagnosticForm()
        {
            // The diagnostic object is built from the meter and a fixed OBIS hex string. Here the
            // operator is the first constructor argument.
            cDMADiagnosticForm = new Forms.Read.Amber.CDMADiagnosticForm(dlmsOper, new CDMADiagnosticClass(this.meter, "0001190600FF"));
            SetForm(cDMADiagnosticForm);

        }

        /// <summary>
        /// Opens the Croatia prepay account form under id 50.
        /// </summary>
        private void ShowCrotPrepayAccountForm()
        {
            try
            {
                if (crotPrepayAccountForm != null && !crotPrepayAccountForm.IsDisposed)
                {
                    BringToFront(crotPrepayAccountForm);
                }
                else
                {
                    NewCrotPrepayAccountForm();
                    ShowForm(crotPrepayAccountForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewCrotPrepayAccountForm()
        {
            // Only the operator is passed; the form gets no meter.
            crotPrepayAccountForm = new Forms.Read.Croatia.CrotPrepayAccountForm(dlmsOper);
            SetForm(crotPrepayAccountForm);
        }

        /// <summary>
        /// Opens the previous billing date form under id 49.
        /// </summary>
        private void ShowPrevBillingTimesForm()
        {
            try
            {
                if (crotPrevBillingDateForm != null && !crotPrevBillingDateForm.IsDisposed)
                {
                    BringToFront(crotPrevBillingDateForm);
                }
                else
                {
                    NewCrotPrevBillingDateForm();
                    ShowForm(crotPrevBillingDateForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewCrotPrevBillingDateForm()
        {
            // A DataClass tied to the meter and a fixed OBIS hex string is the data source of the
            // form.
            DataClass billClass = new DataClass(meter, "0100000102FF");
            crotPrevBillingDateForm = new Forms.Read.Croatia.CrotPrevBillingDateForm(dlmsOper, billClass);
            SetForm(crotPrevBillingDateForm);
        }

        /// <summary>
        /// Opens the Croatia prepay billing data form under id 48.
        /// </summary>
        private void ShowCrotPrepayBillingDataForm()
        {
            try
            {
                if (crotPrepayBillingDataForm != null && !crotPrepayBillingDataForm.IsDisposed)
                {
                    BringToFront(crotPrepayBillingDataForm);
                }
                else
                {
                    NewCrotPrepayBillingDataForm();
                    ShowForm(crotPrepayBillingDataForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewCrotPrepayBillingDataForm()
        {
            // The profile is built from the meter, and its OBIS is then replaced with a fixed hex
            // string before the form sees it.
            LoadProfileClass loadProfileClass = new LoadProfileClass(this.meter);
            loadProfileClass.OBIS = "0000620102FF";
            crotPrepayBillingDataForm = new Forms.Read.Croatia.CrotPrepayBillingDataForm(dlmsOper, loadProfileClass);
            SetForm(crotPrepayBillingDataForm);
        }


        /// <summary>
        /// Opens the heat load profile form under id 47.
        /// </summary>
        private void ShowHeatLoadProfileForm()
        {
            try
            {
                if (heatLoadProfileForm != null && !heatLoadProfileForm.IsDisposed)
                {
                    BringToFront(heatLoadProfileForm);
                }
                else
                {
                    NewHeatLoadProfileForm();
                    ShowForm(heatLoadProfileForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Uses the DoryCrot gas profile form class for heat data and tells it so through ReadType.
        /// A null meter leaves the field unchanged.
        /// </summary>
        private void NewHeatLoadProfileForm()
        {
            if (this.meter != null)
            {
                heatLoadProfileForm = new Forms.Read.DiB.DoryCrotReadGasLoadProfileForm(dlmsOper, this.meter.HeatLoadProfile);
                heatLoadProfileForm.ReadType = "Heat";
                SetForm(heatLoadProfileForm);
            }
        }

        /// <summary>
        /// Opens the sub-meter instant value list under id 46.
        /// </summary>
        private void ShowSubMeterInstantValueForm()
        {
            try
            {
                if (commonReadListForm != null && !commonReadListForm.IsDisposed)
                {
                    BringToFront(commonReadListForm);
                }
                else
                {
                    NewCommonReadListForm();
                    ShowForm(commonReadListForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Builds a read list of three items, each with a dotted OBIS string, the same numeric
        /// arguments 4 and 2, RegisterType.Undefined and unit "--". The form receives the list, the
        /// operator and the meter, and is placed with SetFormInTabPage. The list is rebuilt only
        /// when a new form is made.
        /// </summary>
        private void NewCommonReadListForm()
        {
            CommonListClass configclass = new CommonListClass();
            List<DataItem> dataItemList = new List<DataItem>();
            dataItemList.Add(new DataItem("Gas Volume", "0.1.24.2.1.255", 4, 2, RegisterType.Undefined, "--"));
            dataItemList.Add(new DataItem("Water Volume", "0.2.24.2.1.255", 4, 2, RegisterType.Undefined, "--"));
            dataItemList.Add(new DataItem("Heat Volume", "0.3.24.2.1.255", 4, 2, RegisterType.Undefined, "--"));
            configclass.dataItemList = dataItemList;
            commonReadListForm = new Forms.Read.Croatia.CrotReadCommonListByModuleForm(configclass, this.dlmsOper, this.meter);
            SetFormInTabPage(commonReadListForm);
        }

        /// <summary>
        /// Opens the Amber meter number form under id 45.
        /// </summary>
        private void ShowAmberMeterNoForm()
        {
            try
            {
                if (amberMeterNoForm != null && !amberMeterNoForm.IsDisposed)
                {
                    BringToFront(amberMeterNoForm);
                }
                else
                {
                    NewAmberMeterNoFormm();
                    ShowForm(amberMeterNoForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// A null meter leaves the field as it was, so ShowAmberMeterNoForm passes that old value
        /// to ShowForm.
        /// </summary>
        private void NewAmberMeterNoFormm()
        {
            if (this.meter != null)
            {
                amberMeterNoForm = new AmberMeterNoForm(dlmsOper, this.meter);
                SetForm(amberMeterNoForm);
            }
        }

        /// <summary>
        /// Opens the TuNa parameter form under id 43.
        /// </summary>
        private void ShowTunaMeterParameterForm()
        {
            try
            {
                if (tunaMeterParamForm != null && !tunaMeterParamForm.IsDisposed)
                {
                    BringToFront(tunaMeterParamForm);
                }
                else
                {
                    NewTunaMeterParamForm();
                    ShowForm(tunaMeterParamForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Creates a MeterNewParamForm separate from meterparamform, so ids 9 and 43 can hold two
        /// live instances.
        /// </summary>
        private void NewTunaMeterParamForm()
        {
            if (this.meter != null)
            {
                tunaMeterParamForm = new MeterNewParamForm(dlmsOper, this.meter);
                SetForm(tunaMeterParamForm);
            }
        }

        /// <summary>
        /// Opens the TuNa basic status form under id 44.
        /// </summary>
        private void ShowTunaBasicStatusForm()
        {
            try
            {
                if (tunaBasicStatusForm != null && !tunaBasicStatusForm.IsDisposed)
                {
                    BringToFront(tunaBasicStatusForm);
                }
                else
                {
                    NewTunaBasicStatusForm();
                    ShowForm(tunaBasicStatusForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Builds a ReadNewInstantParam from the operator and the meter.
        /// </summary>
        private void NewTunaBasicStatusForm()
        {
            if (this.meter != null)
            {
                tunaBasicStatusForm = new ReadNewInstantParam(dlmsOper, this.meter);
                SetForm(tunaBasicStatusForm);
            }
        }

        /// <summary>
        /// Opens the TuNa tamper event log under id 42.
        /// </summary>
        private void ShowTunaTamperEventLogForm()
        {
            try
            {
                if (tunaTamperEventLogForm != null && !tunaTamperEventLogForm.IsDisposed)
                {
                    BringToFront(tunaTamperEventLogForm);
                }
                else
                {
                    NewTunaTamperEventLogForm();
                    ShowForm(tunaTamperEventLogForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewTunaTamperEventLogForm()
        {
            // The is test means a non-Tuna meter creates nothing here, and the field keeps its
            // earlier value.
            if (this.meter != null && this.meter is TunaMeterClass)
            {
                TunaMeterClass tunaMeter = this.meter as TunaMeterClass;
                tunaTamperEventLogForm = new TunaEventLogForm(dlmsOper, tunaMeter.TamperEventLogsClass);
                if (treeView1.SelectedNode != null)
                {
                    // The title is Const.S_Read followed by the text of the currently selected
                    // tree node.
                    tunaTamperEventLogForm.tItle = Const.S_Read + treeView1.SelectedNode.Text;
                }
                SetForm(tunaTamperEventLogForm);
            }
        }

        /// <summary>
        /// Opens the billing period 1 form under id 40.
        /// </summary>
        private void ShowBillingPeriod1Form()
        {
            try
            {
                if (billingPeriod1Form != null && !billingPeriod1Form.IsDisposed)
                {
                    BringToFront(billingPeriod1Form);
                }
                else
                {
                    NewBillingPeriod1Form();
                    ShowForm(billingPeriod1Form);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewBillingPeriod1Form()
        {
            // This LoadProfileClass gets no meter. Its OBIS is the hex form that OBISCode2Hex
            // makes from the dotted string.
            LoadProfileClass loadProfileClass = new LoadProfileClass();
            loadProfileClass.OBIS = Common.Common.OBISCode2Hex("0.0.98.1.0.255");
            billingPeriod1Form = new IDISBillingDataForm(dlmsOper, loadProfileClass);
            SetForm(billingPeriod1Form);
        }



        /// <summary>
        /// Opens the period 1 load profile form under id 41.
        /// </summary>
        private void ShowLoadProfilePeriod1Form()
        {
            try
            {
                if (loadProfilePeriod1Form != null && !loadProfilePeriod1Form.IsDisposed)
                {
                    BringToFront(loadProfilePeriod1Form);
                }
                else
                {
                    NewLoadProfilePeriod1Form();
                    ShowForm(loadProfilePeriod1Form);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewLoadProfilePeriod1Form()
        {
            // LoadProfileExtend receives null for its first and third arguments and the converted
            // OBIS in the middle. The title is set before SetForm.
            LoadProfileExtend class1 = new LoadProfileExtend(null, Common.Common.OBISCode2Hex("1.0.99.1.0.255"), null);
            loadProfilePeriod1Form = new ReadLoadProfileFormWithSimpleFilter(class1, this.dlmsOper);
            loadProfilePeriod1Form.Title = "Load Profile with Period 1";
            SetForm(loadProfilePeriod1Form);
        }

        /// <summary>
        /// Has no try/catch, so errors while building the chart source surface through
        /// ExecuteMethod.
        /// </summary>
        private void ShowVoltageHarmonicForm()
        {
            if (this.voltageHarmonicForm != null && !this.voltageHarmonicForm.IsDisposed)
            {
                this.BringToFront(this.voltageHarmonicForm);
            }
            else
            {
                this.NewVoltageHarmonicForm();
                this.ShowForm(this.voltageHarmonicForm);
            }
        }

        /// <summary>
        /// Builds a chart source from three parallel lists, one for each label in textList.
        /// textList and list2 are filled in the same L1, L2, L3 order. The THD read list is
        /// attached after the form is constructed.
        /// </summary>
        private void NewVoltageHarmonicForm()
        {
            if (this.meter != null)
            {
                ChartPresenterClass chartPresenterClass = new ChartPresenterClass();
                HarmonicSourceClass harmonicSourceClass = new HarmonicSourceClass();
                List<string> list = new List<string>();
                list.Add("Voltage L1");
                list.Add("Voltage L2");
                list.Add("Voltage L3");
                harmonicSourceClass.textList = list;
                List<List<DlmsObjectInstantce>> list2 = new List<List<DlmsObjectInstantce>>();
                List<DlmsObjectInstantce> list3 = new List<DlmsObjectInstantce>();
                List<DlmsObjectInstantce> list4 = new List<DlmsObjectInstantce>();
                List<DlmsObjectInstantce> list5 = new List<DlmsObjectInstantce>();
                // i runs from 1 to 39, so each list gets 39 objects. For i = 1 the three strings
                // are "1.0.32.7.1.255", "1.0.52.7.1.255" and "1.0.72.7.1.255", each converted with
                // OBISCode2Hex and created with the numbers 3 and 2.
                for (int i = 1; i < 40; i++)
                {
                    DlmsObjectInstantce item = new DlmsObjectInstantce(3, Common.Common.OBISCode2Hex("1.0.32.7." + i.ToString() + ".255"), 2);
                    list3.Add(item);
                    DlmsObjectInstantce item2 = new DlmsObjectInstantce(3, Common.Common.OBISCode2Hex("1.0.52.7." + i.ToString() + ".255"), 2);
                    list4.Add(item2);
                    DlmsObjectInstantce item3 = new DlmsObjectInstantce(3, Common.Common.OBISCode2Hex("1.0.72.7." + i.ToString() + ".255"), 2);
                    list5.Add(item3);
                }
                list2.Add(list3);
                list2.Add(list4);
                list2.Add(list5);
                harmonicSourceClass.harmonicList = list2;
                chartPresenterClass.chartSource = harmonicSourceClass;
                // Each THD item is given directly as a hex string rather than through
                // OBISCode2Hex.
                ReadListClass readListClass = new ReadListClass(new List<DataItem>
                {
                    new DataItem("Voltage L1 THD", "010020077CFF", 3, 2, RegisterType.Undefined, "--"),
                    new DataItem("Voltage L2 THD", "010034077CFF", 3, 2, RegisterType.Undefined, "--"),
                    new DataItem("Voltage L3 THD", "010048077CFF", 3, 2, RegisterType.Undefined, "--")
                });
                this.voltageHarmonicForm = new HarmonicForm(this.dlmsOper, chartPresenterClass);
                this.voltageHarmonicForm.readListClass = readListClass;
                this.SetForm(this.voltageHarmonicForm);
            }
        }

        /// <summary>
        /// Same flow as the voltage view but for the current harmonic form under id 38.
        /// </summary>
        private void ShowHarmonicForm()
        {
            if (this.harmonicForm != null && !this.harmonicForm.IsDisposed)
            {
                this.BringToFront(this.harmonicForm);
            }
            else
            {
                this.NewHarmonicForm();
                this.ShowForm(this.harmonicForm);
            }
        }

        /// <summary>
        /// Mirrors NewVoltageHarmonicForm. Only the labels and the third OBIS group differ: 31, 51
        /// and 71 here, against 32, 52 and 72 there. For i = 2 the first string is
        /// "1.0.31.7.2.255".
        /// </summary>
        private void NewHarmonicForm()
        {
            if (this.meter != null)
            {
                ChartPresenterClass chartPresenterClass = new ChartPresenterClass();
                HarmonicSourceClass harmonicSourceClass = new HarmonicSourceClass();
                List<string> list = new List<string>();
                list.Add("Current L1");
                list.Add("Current L2");
                list.Add("Current L3");
                harmonicSourceClass.textList = list;
                List<List<DlmsObjectInstantce>> list2 = new List<List<DlmsObjectInstantce>>();
                List<DlmsObjectInstantce> list3 = new List<DlmsObjectInstantce>();
                List<DlmsObjectInstantce> list4 = new List<DlmsObjectInstantce>();
                List<DlmsObjectInstantce> list5 = new List<DlmsObjectInstantce>();
                for (int i = 1; i < 40; i++)
                {
                    DlmsObjectInstantce item = new DlmsObjectInstantce(3, Common.Common.OBISCode2Hex("1.0.31.7." + i.ToString() + ".255"), 2);
                    list3.Add(item);
                    DlmsObjectInstantce item2 = new DlmsObjectInstantce(3, Common.Common.OBISCode2Hex("1.0.51.7." + i.ToString() + ".255"), 2);
                    list4.Add(item2);
                    DlmsObjectInstantce item3 = new DlmsObjectInstantce(3, Common.Common.OBISCode2Hex("1.0.71.7." + i.ToString() + ".255"), 2);
                    list5.Add(item3);
                }
                list2.Add(list3);
                list2.Add(list4);
                list2.Add(list5);
                harmonicSourceClass.harmonicList = list2;
                chartPresenterClass.chartSource = harmonicSourceClass;
                ReadListClass readListClass = new ReadListClass(new List<DataItem>
                {
                    new DataItem("Current L1 THD", "01001F077CFF", 3, 2, RegisterType.Undefined, "--"),
                    new DataItem("Current L2 THD", "010033077CFF", 3, 2, RegisterType.Undefined, "--"),
                    new DataItem("Current L3 THD", "010047077CFF", 3, 2, RegisterType.Undefined, "--")
                });
                this.harmonicForm = new HarmonicForm(this.dlmsOper, chartPresenterClass);
                this.harmonicForm.readListClass = readListClass;
                this.SetForm(this.harmonicForm);
            }
        }

        /// <summary>
        /// Opens the GPRS state word form under id 37, without a try/catch.
        /// </summary>
        private void ShowGprsStateWordForm()
        {
            if (this.gprsModemStateWordForm != null && !this.gprsModemStateWordForm.IsDisposed)
            {
                this.BringToFront(this.gprsModemStateWordForm);
            }
            else
            {
                this.NewGprsModemStateWordForm();
                this.ShowForm(this.gprsModemStateWordForm);
            }
        }

        private void NewGprsModemStateWordForm()
        {
            if (this.meter != null)
            {
                // The form reads the meter's GprsStateWordClass.
                this.gprsModemStateWordForm = new GPRSModemStateWordForm(this.meter.GprsStateWordClass, this.dlmsOper);
                this.SetForm(this.gprsModemStateWordForm);
            }
        }

        /// <summary>
        /// Opens the security info form under id 34.
        /// </summary>
        protected void ShowPakistanSecurityDataForm()
        {
            if (this.pakistanSecurityInfoForm != null && !this.pakistanSecurityInfoForm.IsDisposed)
            {
                this.BringToFront(this.pakistanSecurityInfoForm);
            }
            else
            {
                this.NewPakistanSecurityInfoForm();
                this.ShowForm(this.pakistanSecurityInfoForm);
            }
        }

        private void NewPakistanSecurityInfoForm()
        {
            // The meter must be non-null, although the form itself only receives the operator.
            if (this.meter != null)
            {
                this.pakistanSecurityInfoForm = new PakistanSecurityInfoForm(this.dlmsOper);
                this.SetForm(this.pakistanSecurityInfoForm);
            }
        }

        /// <summary>
        /// Instead of ShowForm it shows, docks to fill and raises the form itself, and it does so
        /// only if creation produced a live form.
        /// </summary>
        private void ShowSagSwellForm()
        {
            if (this.diBSagSwellForm != null && !this.diBSagSwellForm.IsDisposed)
            {
                this.BringToFront(this.diBSagSwellForm);
            }
            else
            {
                this.NewDiBSagSwellForm();
                if (this.diBSagSwellForm != null && !this.diBSagSwellForm.IsDisposed)
                {
                    this.diBSagSwellForm.Show();
                    this.diBSagSwellForm.Dock = DockStyle.Fill;
                    BringToFront(this.diBSagSwellForm);
                }
            }
        }

        private void NewDiBSagSwellForm()
        {
            // Passes the operator and the meter with no null check on the meter.
            this.diBSagSwellForm = new DiBSagSwellForm(this.dlmsOper, this.meter);
            this.SetForm(this.diBSagSwellForm);
        }

        /// <summary>
        /// Opens the setting form under id 35. It shows and docks the form directly, and skips that
        /// step if creation did not give a live form.
        /// </summary>
        protected void ShowSettingForm()
        {
            if (this.readsettingform != null && !this.readsettingform.IsDisposed)
            {
                this.BringToFront(this.readsettingform);
            }
            else
            {
                this.NewSettingForm();
                if (this.readsettingform != null && !this.readsettingform.IsDisposed)
                {
                    this.readsettingform.Show();
                    this.readsettingform.Dock = DockStyle.Fill;
                    BringToFront(this.readsettingform);
                }
            }
        }

        protected void NewSettingForm()
        {
            // Has no null check on the meter; ReadSetting receives whatever meter holds.
            this.readsettingform = new ReadSetting(this.meter, this.dlmsOper);
            this.SetForm(this.readsettingform);
        }

        /// <summary>
        /// Reached through ShowMeterStatusWordForm for every meter type except Amber.
        /// </summary>
        protected void ShowStatusWordForm()
        {
            if (this.readstatusform != null && !this.readstatusform.IsDisposed)
            {
                this.BringToFront(this.readstatusform);
            }
            else
            {
                this.NewStatusWordForm();
                this.ShowForm(this.readstatusform);
            }
        }

        /// <summary>
        /// Selects the status word form by meter type; every branch passes the meter's statuswords.
        /// A null meter skips both the selection and SetForm.
        /// </summary>
        protected void NewStatusWordForm()
        {
            if (this.meter != null)
            {
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_TuNa:
                        this.readstatusform = new TunaStatusWordForm(this.dlmsOper, this.meter.statuswords);
                        break;
                    case EN_MeterType.Mt_DiB:
                        // For DiB meters, sub type ms_Diamond selects ReadStatusWord and any other
                        // sub type selects IvoryStatusWordForm.
                        if (Global.meterSubType == EN_MeterSubType.ms_Diamond)
                        {
                            this.readstatusform = new ReadStatusWord(this.dlmsOper, this.meter.statuswords);
                        }
                        else
                        {
                            this.readstatusform = new IvoryStatusWordForm(this.dlmsOper, this.meter.statuswords);
                        }
                        break;
                    // IvoryHK meters share IvoryStatusWordForm with the non-Diamond DiB meters.
                    case EN_MeterType.Mt_IvoryHK:
                        this.readstatusform = new IvoryStatusWordForm(this.dlmsOper, this.meter.statuswords);
                        break;
                    case EN_MeterType.Mt_DoryHK:
                        // DoryHK meters take the plain status word form, whether or not
                        // character 5 of the meter type is 'A'.
                        this.readstatusform = new ReadStatusWord(this.dlmsOper, this.meter.statuswords);
                        if (meter.meterparam.metertype[5] == 'A')
                        {
                            this.readstatusform = new ReadStatusWord(this.dlmsOper, this.meter.statuswords);
                        }
                        break;
                }
                this.SetForm(this.readstatusform);
            }
        }

        /// <summary>
        /// Opens the event log form under id 5.
        /// </summary>
        protected void ShowReadLogForm()
        {
            if (this.readlogform != null && !this.readlogform.IsDisposed)
            {
                this.BringToFront(this.readlogform);
            }
            else
            {
                this.NewReadLogForm();
                this.ShowForm(this.readlogform);
            }
        }

        /// <summary>
        /// Picks the event log form class from the meter type, giving each class the meter's
        /// eventlogs.
        /// </summary>
        protected void NewReadLogForm()
        {
            if (this.meter != null)
            {
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_DiB:
                        // For DiB meters: issp true gives DiamondReadLogForm for sub type
                        // ms_Diamond and ReadLogFile otherwise. issp false gives
                        // DiBHvctReadLogForm when PpMeterType is pmt_HVCT and DiBPPReadLogFileForm
                        // for any other PP type.
                        if (this.meter.issp)
                        {
                            if (Global.meterSubType == EN_MeterSubType.ms_Diamond)
                            {
                                this.readlogform = new DiamondReadLogForm(this.dlmsOper, this.meter.eventlogs);
                            }
                            else
                            {
                                this.readlogform = new ReadLogFile(this.dlmsOper, this.meter.eventlogs);
                            }
                        }
                        else if (this.meter.PpMeterType == EN_PPMeterType.pmt_HVCT)
                        {
                            this.readlogform = new DiBHvctReadLogForm(this.dlmsOper, this.meter.eventlogs);
                        }
                        else
                        {
                            this.readlogform = new DiBPPReadLogFileForm(this.dlmsOper, this.meter.eventlogs);
                        }
                        break;
                    case EN_MeterType.Mt_DoryHK:
                        this.readlogform = new ApusEventLoadProfileReadForm(this.dlmsOper, this.meter.eventlogs);
                        break;
                    case EN_MeterType.Mt_IvoryHK:
                        this.readlogform = new ReadLogFile(this.dlmsOper, this.meter.eventlogs);
                        break;
                    case EN_MeterType.Mt_TuNa:
                        this.readlogform = new TunaEventLogForm(this.dlmsOper, this.meter.eventlogs);
                        // The TuNa title combines Const.S_Read with the selected node text, as the
                        // tamper log does.
                        if (treeView1.SelectedNode != null)
                        {
                            readlogform.tItle = Const.S_Read + treeView1.SelectedNode.Text;
                        }
                        break;
                    case EN_MeterType.Mt_Tallenor:
                        this.readlogform = new TallenorEventLogsForm(this.dlmsOper, this.meter.eventlogs);
                        break;
                    case EN_MeterType.Mt_Mars:
                        this.readlogform = new MarsEventLogForm(this.dlmsOper, this.meter.eventlogs);
                        break;
                    // Any meter type without a case falls back to ReadLogFile, the same class
                    // IvoryHK meters get.
                    default:
                        this.readlogform = new ReadLogFile(this.dlmsOper, this.meter.eventlogs);
                        break;
                }
                this.SetForm(this.readlogform);
            }
        }

        /// <summary>
        /// Show Power Quality Read Form
        /// </summary>
        protected void ShowReadPQForm()
        {
            // Has no try/catch of its own, so creation errors are reported by ExecuteMethod.
            if (this.readpqform != null && !this.readpqform.IsDisposed)
            {
                this.BringToFront(this.readpqform);
            }
            else
            {
                this.NewReadPQForm();
                this.ShowForm(this.readpqform);
            }
        }

        /// <summary>
        /// Picks the power quality form class; every branch passes the meter's pqprofile.
        /// </summary>
        protected void NewReadPQForm()
        {
            if (this.meter != null)
            {
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_TuNa:
                        this.readpqform = new TunaPowerQualityProfileForm(this.meter.pqprofile, this.dlmsOper);
                        break;
                    case EN_MeterType.Mt_IvoryHK:
                    case EN_MeterType.Mt_DoryHK:
                    {
                        readpqform = new ReadPowerQualityForm(this.meter.pqprofile, this.dlmsOper);
                        // The length check keeps index 5 in range. A metertype of five characters
                        // or fewer keeps the plain ReadPowerQualityForm.
                        if(!string.IsNullOrEmpty(this.meter.metertype) && this.meter.metertype.Length > 5 && this.meter.metertype[5] == 'A')
                        {
                            readpqform = new ApusReadPowerQualityForm(this.meter.pqprofile, this.dlmsOper);
                        }
                    }
                        break;
                    default:
                        this.readpqform = new ReadPowerQualityForm(this.meter.pqprofile, this.dlmsOper);
                        break;
                }
                this.SetForm(this.readpqform);
            }
        }

        /// <summary>
        /// Errors here go to RecvSubFormMessage, which shows them in normal state rather than as
        /// en_error.
        /// </summary>
        protected void ShowReadProfileForm()
        {
            try
            {
                if (readprofileform != null && !readprofileform.IsDisposed)
                {
                    BringToFront(readprofileform);
                }
                else
                {
                    NewReadProfileForm();
                    ShowForm(readprofileform);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessage(ex.Message);
            }
        }

        /// <summary>
        /// Picks the load profile form class from the meter type; every branch passes the meter's
        /// loadprofile.
        /// </summary>
        protected void NewReadProfileForm()
        {
            if (this.meter != null)
            {
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_India:
                        readprofileform = new IndiaReadLoadProfileForm(this.meter.loadprofile, this.dlmsOper);
                        break;
                    case EN_MeterType.Mt_TuNa:
                        readprofileform = new SmartSet.Forms.TUNA.TunaReadEnergyLoadProfileForm(this.meter.loadprofile, this.dlmsOper);
                        break;
                    case EN_MeterType.Mt_IvoryHK:
                    case EN_MeterType.Mt_DoryHK:
                        readprofileform = new ReadProfleForm(this.meter.loadprofile, this.dlmsOper);
                        // Same rule as for power quality: a 'A' at index 5 of metertype replaces
                        // the plain form with the Apus form.
                        if (!string.IsNullOrEmpty(this.meter.metertype) && this.meter.metertype.Length > 5 && this.meter.metertype[5] == 'A')
                        {
                            readprofileform = new ApusReadEnergyLoadProfileForm(this.meter.loadprofile, this.dlmsOper);
                        }
                        break;
                    // Amber, Mars and Tallenor meters each get their own load profile class.
                    case EN_MeterType.Mt_Amber:
                        readprofileform = new Forms.Read.Amber.AmberReadLoadProfileForm(this.meter.loadprofile, this.dlmsOper);
                        break;
                    case EN_MeterType.Mt_Mars:
                        readprofileform = new MarsReadLoadProfileForm(this.meter.loadprofile, this.dlmsOper);
                        break;
                    case EN_MeterType.Mt_Tallenor:
                        readprofileform = new TallenorReadEnergyLoadProfileForm(this.meter.loadprofile, this.dlmsOper);
                        break;
                    default:
                        readprofileform = new ReadProfleForm(this.meter.loadprofile, this.dlmsOper);
                        break;
                }
                this.SetForm(readprofileform);
            }
        }

        /// <summary>
        /// Opens the register read form under id 2. It shows, docks and raises the form itself, and
        /// only if creation gave a live form.
        /// </summary>
        protected void ShowReadRegisterForm()
        {
            if (this.readregform != null && !this.readregform.IsDisposed)
            {
                this.BringToFront(this.readregform);
            }
            else
            {
                this.NewReadRegisterForm();

                if (this.readregform != null && !this.readregform.IsDisposed)
                {
                    this.readregform.Show();
                    this.readregform.Dock = DockStyle.Fill;
                    BringToFront(this.readregform);
                }
            }
        }

        protected void NewReadRegisterForm()
        {
            if (this.meter != null)
            {
                // The second argument is 0 when the meter's issp is true and 1 when it is false.
                this.readregform = new ReadRegForm(this.dlmsOper, this.meter.issp ? 0 : 1);
                this.SetForm(this.readregform);
            }
        }

        /// <summary>
        /// Runs the method registered for the clicked node. For example, a node tagged "12" becomes
        /// key 12 and runs ShowEnergyAcum. selectedId keeps the id as a string. The wait cursor is
        /// restored in finally even when the method throws, and exceptions are shown on the status
        /// bar in en_error state.
        /// </summary>
        protected override void ExecuteMethod(TreeViewEventArgs e)
        {
            // A node tagged "Prepay" is a grouping entry with no method, so it is skipped before
            // the int conversion.
            if (e.Node.Tag.ToString().CompareTo("Prepay") != 0)
            {
                int index = Convert.ToInt32(e.Node.Tag);
                this.selectedId = this.GetSelectedId(index);
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    if (this.methodlist != null)
                    {
                        MethodEvent methodEvent = null;
                        // An id with no registered method, or with a null delegate, leaves the
                        // window unchanged.
                        if (this.methodlist.TryGetValue(index, out methodEvent) && methodEvent != null)
                        {
                            methodEvent();
                        }
                    }
                }
                catch (Exception ex)
                {
                    this.ShowStatusMessage(ex.Message, en_state.en_error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// GetSelected Id
        /// </summary>
        /// <param name="type">Tree View Node ID</param>
        /// <returns></returns>
        private string GetSelectedId(int type)
        {
            // For example, an index of 12 gives "12".
            string returnValue = string.Empty;

            returnValue = type.ToString();

            return returnValue;
        }


        /// <summary>
        /// Show DayLight Page
        /// </summary>
        protected void ShowDayLightPageForm()
        {
            // Tab 1 of the shared date time form is the daylight page.
            this.ShowTimeSetupForm(1);
        }

        /// <summary>
        /// Show Date Time Form for Mars
        /// </summary>
        protected void ShowMarsDateTimeForm()
        {
            // A reused Mars clock form is raised with the control's own BringToFront and switched
            // back to tab 0.
            if (this.marsDateTimeRead != null && !this.marsDateTimeRead.IsDisposed)
            {
                this.marsDateTimeRead.BringToFront();
                this.marsDateTimeRead.ShowTabPage(0);
            }
            else
            {
                this.NewMarsDateTimeForm();
                this.ShowForm(this.marsDateTimeRead);
            }
        }

        /// <summary>
        /// Opens the Mars power fail form under id 72.
        /// </summary>
        protected void ShowMarsPowerFailReadForm()
        {
            if (marsPowerFailReadForm != null && !this.marsPowerFailReadForm.IsDisposed)
            {
                marsPowerFailReadForm.BringToFront();
            }
            else
            {
                NewPowerFailReadForm();
                ShowForm(marsPowerFailReadForm);
            }
        }

        private void NewPowerFailReadForm()
        {
            // The type check means a non-Mars meter creates nothing and the field keeps its
            // earlier value.
            if (this.meter != null && this.meter is MarsMeterClass)
            {
                marsPowerFailReadForm = new MarsPowerFailReadForm(this.meter as MarsMeterClass, this.dlmsOper);
                SetForm(marsPowerFailReadForm);
            }
        }

        /// <summary>
        /// Show Time  Time Page
        /// </summary>
        protected void ShowTimePageForm()
        {
            // Tab 0 of the shared date time form is the time page.
            this.ShowTimeSetupForm(0);
        }
        /// <summary>
        /// show Daily Billing Data Form
        /// </summary>
        protected void ShowMeterDailyBillingForm()
        {
            // Dispatcher for id 15. Amber and TuNa meters get their own daily billing forms, and
            // all other types use ShowDailyBillingDataForm.
            if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                this.ShowAmberDailyBillingForm();
                return;
            }
            if (Global.metertype == EN_MeterType.Mt_TuNa)
            {
                this.ShowTunaDailyBillingForm();
                return;
            }
            this.ShowDailyBillingDataForm();
        }

        /// <summary>
        /// Show Tuna DailyBillingForm
        /// </summary>
        private void ShowTunaDailyBillingForm()
        {
            // Raises an existing form with the control's own BringToFront rather than the base
            // helper.
            if (this.tunaDailyBillingForm != null && !this.tunaDailyBillingForm.IsDisposed)
            {
                this.tunaDailyBillingForm.BringToFront();
            }
            else
            {
                this.NewTunaDailyBillingForm();
                this.ShowForm(tunaDailyBillingForm);
            }
        }

        private void NewTunaDailyBillingForm()
        {
            if (this.meter != null)
            {
                // TunaDailyBillingFormII reads the meter's dailybillingprofile.
                this.tunaDailyBillingForm = new Forms.TUNA.TunaDailyBillingFormII(this.dlmsOper, this.meter.dailybillingprofile);
                this.SetForm(this.tunaDailyBillingForm);
            }
        }



        protected void ShowMeterTariffForm()
        {
            // Subtype ms_Ivory on India meters uses the single tariff form. Every other meter
            // goes to ShowTariffForm.
            if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_Ivory)
            {
                this.ShowSingleTariffForm(EN_ShowType.ST_Read);
                return;
            }

            this.ShowTariffForm(EN_ShowType.ST_Read);
        }
        /// <summary>
        /// Dispatcher for id 55. Only Mt_Amber opens a form, so for any other meter type the click
        /// does nothing.
        /// </summary>
        protected void ShowMeterDemandReadDataForm()
        {
            if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                this.ShowAmberDemandReadForm();
            }
        }

        /// <summary>
        /// Dispatcher for id 10, tested in order: India, then Amber, then TuNa, with everything
        /// else falling to ShowBillingForm.
        /// </summary>
        protected void ShowMeterBillingDataForm()
        {
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                this.ShowBillingDataForm();
                return;
            }
            if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                this.ShowAmberMonthlyBillingForm();
                return;
            }
            if (Global.metertype == EN_MeterType.Mt_TuNa)
            {
                this.ShowTunaMonthlyBillingForm();
                return;
            }
            this.ShowBillingForm();
        }

        /// <summary>
        /// Shares the billingdataform field with ShowBillingDataForm.
        /// </summary>
        private void ShowBillingDataExForm()
        {
            if (this.billingdataform != null && !this.billingdataform.IsDisposed)
            {
                this.BringToFront(this.billingdataform);
            }
            else
            {
                this.NewBllingDataExForm();
                this.ShowForm(this.billingdataform);
            }
        }

        private void NewBllingDataExForm()
        {
            if (this.meter != null)
            {
                // Builds BillingDataExForm over the meter's billingprofile.
                this.billingdataform = new BillingDataExForm(this.dlmsOper, this.meter.billingprofile);
                this.SetForm(this.billingdataform);
            }
        }

        /// <summary>
        /// Opens the TuNa monthly billing form when id 10 is clicked on a TuNa meter.
        /// </summary>
        private void ShowTunaMonthlyBillingForm()
        {
            if (this.tunaMonthlyBillingForm != null && !this.tunaMonthlyBillingForm.IsDisposed)
            {
                this.tunaMonthlyBillingForm.BringToFront();
            }
            else
            {
                this.NewTunaMonthlyBillingForm();
                this.ShowForm(this.tunaMonthlyBillingForm);
            }
        }

        private void NewTunaMonthlyBillingForm()
        {
            if (this.meter != null)
            {
                // TunaBillingFormII reads the meter's billingprofile.
                this.tunaMonthlyBillingForm = new Forms.TUNA.TunaBillingFormII(this.dlmsOper, this.meter.billingprofile);
                this.SetForm(this.tunaMonthlyBillingForm);
            }
        }

        /// <summary>
        /// Dispatcher for id 6. Amber meters use AmberStatusWordForm, and all other types use
        /// ShowStatusWordForm.
        /// </summary>
        protected void ShowMeterStatusWordForm()
        {
            if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                this.ShowAmberStatusWordForm();
                return;
            }
            this.ShowStatusWordForm();
        }

        /// <summary>
        /// Opens the service display readout list under id 33.
        /// </summary>
        protected void ShowServiceDisplayReadoutListForm()
        {
            if (this.readServiceReadoutlistForm != null && !this.readServiceReadoutlistForm.IsDisposed)
            {
                this.readServiceReadoutlistForm.BringToFront();
            }
            else
            {
                this.NewReadServiceReadoutlistForm();
                this.ShowForm(this.readServiceReadoutlistForm);
            }
        }

        protected void NewReadServiceReadoutlistForm()
        {
            if (this.meter != null)
            {
                // The list object comes from the meter's ServiceReadoutListClass, and the title is
                // set before SetForm.
                readServiceReadoutlistForm = new ReadProfleForm(
                    this.meter.ServiceReadoutListClass, this.dlmsOper);
                readServiceReadoutlistForm.Title = "Service Display Readout List";
                this.SetForm(readServiceReadoutlistForm);
            }
        }

        /// <summary>
        /// Opens the alternate display readout list under id 32.
        /// </summary>
        protected void ShowAlternateDisplayReadoutListForm()
        {
            if (this.readAlternateReadoutListForm != null && !this.readAlternateReadoutListForm.IsDisposed)
            {
                this.readAlternateReadoutListForm.BringToFront();
            }
            else
            {
                this.NewReadAlternateReadoutListForm();
                this.ShowForm(this.readAlternateReadoutListForm);
            }
        }

        protected void NewReadAlternateReadoutListForm()
        {
            if (this.meter != null)
            {
                // Built over AlternateReadoutListClass with its own title.
                readAlternateReadoutListForm = new ReadProfleForm(
                    this.meter.AlternateReadoutListClass, this.dlmsOper);
                readAlternateReadoutListForm.Title = "Alternate Display Readout List";
                this.SetForm(readAlternateReadoutListForm);
            }
        }

        /// <summary>
        /// Opens the general display readout list under id 31.
        /// </summary>
        protected void ShowGeneralDisplayReadoutListForm()
        {
            if (this.readGeneralReadoutListForm != null && !this.readGeneralReadoutListForm.IsDisposed)
            {
                this.readGeneralReadoutListForm.BringToFront();
            }
            else
            {
                this.NewReadGeneralReadoutListForm();
                this.ShowForm(this.readGeneralReadoutListForm);
            }
        }

        protected void NewReadGeneralReadoutListForm()
        {
            if (this.meter != null)
            {
                // Built over GeneralReadoutListClass with its own title.
                readGeneralReadoutListForm = new ReadProfleForm(
                    this.meter.GeneralReadoutListClass, this.dlmsOper);
                readGeneralReadoutListForm.Title = "General Display Readout List";
                this.SetForm(readGeneralReadoutListForm);
            }
        }


        /// <summary>
        /// Opens the P1 port readout list under id 30.
        /// </summary>
        protected void ShowP1PortReadoutListForm()
        {
            if (this.readP1PortReadoutListForm != null && !this.readP1PortReadoutListForm.IsDisposed)
            {
                this.readP1PortReadoutListForm.BringToFront();
            }
            else
            {
                this.NewReadP1PortReadoutListForm();
                this.ShowForm(this.readP1PortReadoutListForm);
            }
        }

        protected void NewReadP1PortReadoutListForm()
        {
            if (this.meter != null)
            {
                // Built over P1PortReadoutListClass with its own title.
                readP1PortReadoutListForm = new ReadProfleForm(
                    this.meter.P1PortReadoutListClass, this.dlmsOper);
                readP1PortReadoutListForm.Title = "P1 Port Readout List";
                this.SetForm(readP1PortReadoutListForm);
            }
        }

        /// <summary>
        /// Pakistan Multi Daily Billing Form
        /// </summary>
        protected void ShowMultiDailyBillingForm()
        {
            // Opens the daily multi billing form under id 29.
            if (this.dailyMultiBillingForm != null && !this.dailyMultiBillingForm.IsDisposed)
            {
                this.dailyMultiBillingForm.BringToFront();
            }
            else
            {
                this.NewMultiDailyBillingForm();
                this.ShowForm(this.dailyMultiBillingForm);
            }
        }

        protected void NewMultiDailyBillingForm()
        {
            if (this.meter != null)
            {
                // Uses the meter's MultiDailyBillingClass and sets the window Text rather than a
                // Title.
                dailyMultiBillingForm = new MultiBillingForm(this.dlmsOper, this.meter.MultiDailyBillingClass);
                dailyMultiBillingForm.Text = "Multi Daily Billing Form";
                this.SetForm(this.dailyMultiBillingForm);
            }
        }

        /// <summary>
        /// Pakistan Multi Monthly Billing Form
        /// </summary>
        protected void ShowMultiMonthlyBillingForm()
        {
            // Opens the monthly multi billing form under id 28.
            if (this.monthlyMultiBillingForm != null && !this.monthlyMultiBillingForm.IsDisposed)
            {
                this.monthlyMultiBillingForm.BringToFront();
            }
            else
            {
                this.NewMultiMonthlyBillingForm();
                this.ShowForm(this.monthlyMultiBillingForm);
            }
        }

        protected void NewMultiMonthlyBillingForm()
        {
            if (this.meter != null)
            {
                // Uses the meter's MultiMonthlyBillingClass; only the data class and Text differ
                // from the daily form.
                monthlyMultiBillingForm = new MultiBillingForm(this.dlmsOper, this.meter.MultiMonthlyBillingClass);
                monthlyMultiBillingForm.Text = "Multi Monthly Billing Form";
                this.SetForm(this.monthlyMultiBillingForm);
            }
        }

        /// <summary>
        /// Opens the software serial number form under id 27.
        /// </summary>
        protected void ShowSoftSerialNo()
        {
            if (this.softwareSerialNOForm != null && !this.softwareSerialNOForm.IsDisposed)
            {
                this.softwareSerialNOForm.BringToFront();
            }
            else
            {
                this.NewSoftwareSerialNOForm();
                this.ShowForm(this.softwareSerialNOForm);
            }
        }
        protected void NewSoftwareSerialNOForm()
        {
            if (this.meter != null)
            {
                // Built from the operator and the meter.
                softwareSerialNOForm = new SoftwareSerialNOForm(this.dlmsOper, this.meter);
                this.SetForm(this.softwareSerialNOForm);
            }
        }

        //! Exchange Keys
        protected void ShowExchangeKeyForm()
        {
            // Opens the key exchange form under id 26.
            if (this.exchangeKeyForm != null && !this.exchangeKeyForm.IsDisposed)
            {
                this.exchangeKeyForm.BringToFront();
            }
            else
            {
                this.NewExchangeKeyForm();
                this.ShowForm(this.exchangeKeyForm);
            }
        }

        protected void NewExchangeKeyForm()
        {
            if (this.meter != null)
            {
                // Built from the operator and the meter.
                exchangeKeyForm = new ExchangeKeyForm(this.dlmsOper, this.meter);
                this.SetForm(this.exchangeKeyForm);
            }
        }



        /// <summary>
        /// Shared by ids 24 and 25. On an existing form, index picks the tab, for example 1 for the
        /// daylight page. A newly created form is shown through ShowForm without a ShowTabPage
        /// call.
        /// </summary>
        protected void ShowTimeSetupForm(int index)
        {
            if (this.datetimeform != null && !this.datetimeform.IsDisposed)
            {
                this.datetimeform.BringToFront();
                this.datetimeform.ShowTabPage(index);
            }
            else
            {
                this.NewDateTimeForm();
                this.ShowForm(this.datetimeform);
            }
        }

        /// <summary>
        /// A null meter returns early, so the field keeps its earlier value.
        /// </summary>
        protected void NewMarsDateTimeForm()
        {
            if (this.meter == null)
            {
                return;
            }
            // The form reads the meter's timeclock and is put in read mode before SetForm.
            this.marsDateTimeRead = new MarsReadClockForm(this.meter.timeclock, this.dlmsOper);
            this.marsDateTimeRead.showType = EN_ShowType.ST_Read;
            this.SetForm(this.marsDateTimeRead);
        }

        /// <summary>
        /// A null meter returns early and no form is built.
        /// </summary>
        protected void NewDateTimeForm()
        {
            if (this.meter == null)
            {
                return;
            }
            // The form reads the meter's timeclock and is set to ST_Read before SetForm.
            this.datetimeform = new DateTimeForm(this.meter.timeclock, this.dlmsOper);
            this.datetimeform.showType = EN_ShowType.ST_Read;
            this.SetForm(this.datetimeform);
        }

        /// <summary>
        /// Opens the PLC setup form under id 23.
        /// </summary>
        protected void ShowPLCRelatedForm()
        {
            if (this.pLCRelatedForm != null && !this.pLCRelatedForm.IsDisposed)
            {
                this.pLCRelatedForm.BringToFront();
            }
            else
            {
                this.NewPLCRelatedForm();
                this.ShowForm(this.pLCRelatedForm);
            }
        }

        protected void NewPLCRelatedForm()
        {
            if (this.meter != null)
            {
                // Six separate meter objects are passed in a fixed order: PHY/MAC setup, MAC
                // counters, active initiator, synchronization timeouts, LLC setup and reporting
                // system list.
                this.pLCRelatedForm = new S_FSKPhyMACSetupForm(this.dlmsOper,
                    this.meter.S_FSKPhyMACSetupClass,
                    this.meter.S_FSKMACCountersClass,
                    this.meter.S_FSKActiveInitiatorClass,
                    this.meter.S_FSKMACSynchronizationTimeoutsClass,
                    this.meter.IEC61334_4_32LLCSetupClass,
                    this.meter.S_FSKReportingSystemListClass);
                this.SetForm(this.pLCRelatedForm);
            }
        }

        /// <summary>
        /// Opens the Amber status word form when id 6 is clicked on an Amber meter.
        /// </summary>
        protected void ShowAmberStatusWordForm()
        {
            if (this.amberStatusWordForm != null && !this.amberStatusWordForm.IsDisposed)
            {
                this.BringToFront(this.amberStatusWordForm);
            }
            else
            {
                this.NewAmberStatusWordForm();
                this.ShowForm(this.amberStatusWordForm);
            }
        }

        protected void NewAmberStatusWordForm()
        {
            if (this.meter != null)
            {
                // The form reads the meter's AmberStatusWord.
                this.amberStatusWordForm = new AmberStatusWordForm(this.dlmsOper, this.meter.AmberStatusWord);
                this.SetForm(this.amberStatusWordForm);
            }
        }

        /// <summary>
        /// Opens the definable load profile under id 22.
        /// </summary>
        protected void ShowAmberDefinedProfileForm()
        {
            try
            {
                if (this.readAmberDefinedProfileForm != null && !this.readAmberDefinedProfileForm.IsDisposed)
                {
                    BringToFront(readAmberDefinedProfileForm);
                }
                else
                {
                    NewReadAmberDefinedProfileForm();
                    ShowForm(readAmberDefinedProfileForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        protected void NewReadAmberDefinedProfileForm()
        {
            // Has no meter null check; the title is set after SetForm.
            readAmberDefinedProfileForm = new ReadProfleForm(this.meter.AmberDefinableProfile, this.dlmsOper);
            this.SetForm(readAmberDefinedProfileForm);
            readAmberDefinedProfileForm.Title = "Definable Load Profile";
        }

        /// <summary>
        /// Show Amber MBus 4 Load Profile Form
        /// </summary>
        protected void ShowAmberMBus4ProfileForm()
        {
            // Opens the MBus 4 load profile under id 21.
            try
            {
                if (this.readAmberMBus4ProfileForm != null && !this.readAmberMBus4ProfileForm.IsDisposed)
                {
                    BringToFront(readAmberMBus4ProfileForm);
                }
                else
                {
                    NewReadMBus4ProfileForm();
                    ShowForm(readAmberMBus4ProfileForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        protected void NewReadMBus4ProfileForm()
        {
            // The title is set after SetForm; a null meter throws and is caught by the Show
            // method.
            readAmberMBus4ProfileForm = new Forms.Read.Amber.AmberReadLoadProfileForm(this.meter.AmberMBus4Profile, this.dlmsOper);
            this.SetForm(readAmberMBus4ProfileForm);
            readAmberMBus4ProfileForm.Title = "MBus 4 Load Profile";
        }

        /// <summary>
        /// Show Amber MBus 3 Load Profile Form
        /// </summary>
        protected void ShowAmberMBus3ProfileForm()
        {
            // Opens the MBus 3 load profile under id 20.
            try
            {
                if (this.readAmberMBus3ProfileForm != null && !this.readAmberMBus3ProfileForm.IsDisposed)
                {
                    BringToFront(readAmberMBus3ProfileForm);
                }
                else
                {
                    NewReadMBus3ProfileForm();
                    ShowForm(readAmberMBus3ProfileForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        protected void NewReadMBus3ProfileForm()
        {
            // Built over AmberMBus3Profile with its title set after SetForm.
            readAmberMBus3ProfileForm = new Forms.Read.Amber.AmberReadLoadProfileForm(this.meter.AmberMBus3Profile, this.dlmsOper);
            this.SetForm(readAmberMBus3ProfileForm);
            readAmberMBus3ProfileForm.Title = "MBus 3 Load Profile";
        }

        /// <summary>
        /// Show Amber MBus 2 Load Profile Form
        /// </summary>
        protected void ShowAmberMBus2ProfileForm()
        {
            // Opens the MBus 2 load profile under id 19.
            try
            {
                if (this.readAmberMBus2ProfileForm != null && !this.readAmberMBus2ProfileForm.IsDisposed)
                {
                    BringToFront(readAmberMBus2ProfileForm);
                }
                else
                {
                    NewReadMBus2ProfileForm();
                    ShowForm(readAmberMBus2ProfileForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        protected void NewReadMBus2ProfileForm()
        {
            // Built over AmberMBus2Profile with its title set after SetForm.
            readAmberMBus2ProfileForm = new Forms.Read.Amber.AmberReadLoadProfileForm(this.meter.AmberMBus2Profile, this.dlmsOper);
            this.SetForm(readAmberMBus2ProfileForm);
            readAmberMBus2ProfileForm.Title = "MBus 2 Load Profile";
        }

        /// <summary>
        /// Show Amber MBus 1 Load Profile Form
        /// </summary>
        protected void ShowAmberMBus1ProfileForm()
        {
            // Opens the MBus 1 load profile under id 18.
            try
            {
                if (this.readAmberMBus1ProfileForm != null && !this.readAmberMBus1ProfileForm.IsDisposed)
                {
                    BringToFront(readAmberMBus1ProfileForm);
                }
                else
                {
                    NewReadMBus1ProfileForm();
                    ShowForm(readAmberMBus1ProfileForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        protected void NewReadMBus1ProfileForm()
        {
            // Built over AmberMBus1Profile with its title set after SetForm.
            readAmberMBus1ProfileForm = new Forms.Read.Amber.AmberReadLoadProfileForm(this.meter.AmberMBus1Profile, this.dlmsOper);
            this.SetForm(readAmberMBus1ProfileForm);
            readAmberMBus1ProfileForm.Title = "MBus 1 Load Profile";
        }

        /// <summary>
        /// Show Water Profile
        /// </summary>
        protected void ShowWateProfileForm()
        {
            // Opens the water profile form under id 17.
            try
            {
                if (this.readWaterProfileForm != null && !this.readWaterProfileForm.IsDisposed)
                {
                    BringToFront(readWaterProfileForm);
                }
                else
                {
                    NewReadWaterProfileForm();
                    ShowForm(readWaterProfileForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        protected void NewReadWaterProfileForm()
        {
            if (this.meter != null)
            {
                // DoryHK meters use the DoryCrot form class, and every other type uses
                // ReadGasProfileForm. Both read DiBWaterLoadProfile.
                if (Global.metertype == EN_MeterType.Mt_DoryHK)
                {
                    readWaterProfileForm = new Forms.Read.DiB.DoryCrotReadGasLoadProfileForm(dlmsOper, this.meter.DiBWaterLoadProfile);
                }
                else
                {
                    readWaterProfileForm = new ReadGasProfileForm(dlmsOper, this.meter.DiBWaterLoadProfile);
                }
                readWaterProfileForm.ReadType = "Water";
                this.SetForm(readWaterProfileForm);
            }
        }

        /// <summary>
        /// Show Gas Profile
        /// </summary>
        protected void ShowGasProfileForm()
        {
            // Opens the gas profile form under id 16.
            try
            {
                if (this.readGasProfileForm != null && !this.readGasProfileForm.IsDisposed)
                {
                    BringToFront(readGasProfileForm);
                }
                else
                {
                    NewReadGasProfileForm();
                    ShowForm(readGasProfileForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        protected void NewReadGasProfileForm()
        {
            if (this.meter != null)
            {
                // DoryHK meters use the DoryCrot form class, and every other type uses
                // ReadGasProfileForm over DiBGasLoadProfile.
                if (Global.metertype == EN_MeterType.Mt_DoryHK)
                {
                    readGasProfileForm = new Forms.Read.DiB.DoryCrotReadGasLoadProfileForm(dlmsOper, this.meter.DiBGasLoadProfile);
                }
                else
                {
                    readGasProfileForm = new ReadGasProfileForm(dlmsOper, this.meter.DiBGasLoadProfile);
                }
                readGasProfileForm.ReadType = "Gas";
                this.SetForm(readGasProfileForm);
            }
        }



        /// <summary>
        /// Show Amber Daily Billing Form
        /// </summary>
        protected void ShowAmberDailyBillingForm()
        {
            // Opens the Amber daily billing form when id 15 is clicked on an Amber meter.
            try
            {
                if (this.amberDailyBillingForm != null && !this.amberDailyBillingForm.IsDisposed)
                {
                    BringToFront(amberDailyBillingForm);
                }
                else
                {
                    NewAmberDailyBillingForm();
                    ShowForm(amberDailyBillingForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        protected void NewAmberDailyBillingForm()
        {
            if (this.meter != null)
            {
                // The form reads the meter's AmberDailyBillingProfile.
                this.amberDailyBillingForm = new AmberDailyBillingForm(this.dlmsOper, this.meter.AmberDailyBillingProfile);
                SetForm(amberDailyBillingForm);
            }
        }

        /// <summary>
        /// Opens the Amber demand form when id 55 is clicked on an Amber meter.
        /// </summary>
        protected void ShowAmberDemandReadForm()
        {
            try
            {
                if (this.amberDemandReadForm != null && !this.amberDemandReadForm.IsDisposed)
                {
                    BringToFront(amberDemandReadForm);
                }
                else
                {
                    NewAmberDemandReadForm();
                    ShowForm(amberDemandReadForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Opens the Amber monthly billing form when id 10 is clicked on an Amber meter.
        /// </summary>
        protected void ShowAmberMonthlyBillingForm()
        {
            try
            {
                if (this.amberMonthlyBillingForm != null && !this.amberMonthlyBillingForm.IsDisposed)
                {
                    BringToFront(amberMonthlyBillingForm);
                }
                else
                {
                    NewAmberMonthlyBillingForm();
                    ShowForm(amberMonthlyBillingForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }


        protected void NewAmberDemandReadForm()
        {
            if (this.meter != null)
            {
                // Built from the operator and the whole meter.
                this.amberDemandReadForm = new AmberDemandReadForm(this.dlmsOper, this.meter);
                SetForm(amberDemandReadForm);
            }
        }

        protected void NewAmberMonthlyBillingForm()
        {
            if (this.meter != null)
            {
                // The form reads the meter's AmberMonthlyBillingProfile.
                this.amberMonthlyBillingForm = new AmberMonthlyBillingForm(this.dlmsOper, this.meter.AmberMonthlyBillingProfile);
                this.SetForm(amberMonthlyBillingForm);
            }
        }

        /// <summary>
        /// Opens the daily billing form for meter types other than Amber and TuNa.
        /// </summary>
        protected void ShowDailyBillingDataForm()
        {
            try
            {
                if (this.dailybillingform != null && !this.dailybillingform.IsDisposed)
                {
                    BringToFront(dailybillingform);
                }
                else
                {
                    NewDailyBillingForm();
                    ShowForm(dailybillingform);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Picks the daily billing class; every branch passes the meter's dailybillingprofile.
        /// </summary>
        protected void NewDailyBillingForm()
        {
            if (this.meter != null)
            {
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_IvoryHK:
                    case EN_MeterType.Mt_DoryHK:
                        dailybillingform = new IvoryHKBillingDataForm(dlmsOper, this.meter.dailybillingprofile);
                        // A 'A' at index 5 of metertype swaps the IvoryHK form for the Apus
                        // one. The length check keeps the index in range.
                        if (!string.IsNullOrEmpty(this.meter.metertype) && this.meter.metertype.Length > 5 && this.meter.metertype[5] == 'A')
                        {
                            dailybillingform = new ApusDailyBillingDataForm(dlmsOper, this.meter.dailybillingprofile);
                        }
                        break;
                    default:
                        // Types other than IvoryHK and DoryHK get DailyBillingForm.
                        this.dailybillingform = new DailyBillingForm(this.dlmsOper, this.meter.dailybillingprofile);
                        break;
                }
                this.SetForm(this.dailybillingform);
            }
        }

        #region cetus read
        /// <summary>
        /// Opens CetusReadAll under id 314, without a try/catch.
        /// </summary>
        protected void ShowCetusRead()
        {
            if (this.metercetusform != null && !this.metercetusform.IsDisposed)
            {
                this.BringToFront(this.metercetusform);
            }
            else
            {
                this.NewCetusReadForm();
                this.ShowForm(this.metercetusform);
            }
        }
        #endregion

        /// <summary>
        /// Opens the meter number form under id 14.
        /// </summary>
        protected void ShowMeterNoForm()
        {
            if(this.meternoform != null && !this.meternoform.IsDisposed)
            {
                this.BringToFront(this.meternoform);
            }
            else
            {
                this.NewMeterNOForm();
                this.ShowForm(this.meternoform);
            }
        }

        protected void NewCetusReadForm()
        {
            if (this.meter != null)
            {
                // Built from the operator and the meter.
                metercetusform = new CetusReadAll(this.dlmsOper, this.meter);
                SetForm(metercetusform);
            }
        }

        /// <summary>
        /// India meters split by sub type: ms_Diamond gives PakistanMeterNoForm and any other sub
        /// type gives India1004MeterNoForm. All other meter types get MeterNOForm. Every branch
        /// passes true as the third argument.
        /// </summary>
        protected void NewMeterNOForm()
        {
            if (this.meter != null)
            {
                if (Global.metertype == EN_MeterType.Mt_India)
                {
                    if (Global.meterSubType == EN_MeterSubType.ms_Diamond)
                    {
                        this.meternoform = new PakistanMeterNoForm(this.dlmsOper, this.meter, true);
                    }
                    else
                    {
                        this.meternoform = new India1004MeterNoForm(this.dlmsOper, this.meter, true);
                    }
                }
                else
                {
                    this.meternoform = new MeterNOForm(this.dlmsOper, this.meter, true);
                }
                this.SetForm(this.meternoform);
            }
        }

        /// <summary>
        /// Dispatcher for id 12. IvoryHK and DoryHK share one form, and types without a case,
        /// including Mars, fall back to the DiB energy form.
        /// </summary>
        protected void ShowEnergyAcum()
        {
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_TuNa:
                    this.ShowTunaEnergyAcum();
                    break;
                case EN_MeterType.Mt_IvoryHK:
                case EN_MeterType.Mt_DoryHK:
                    this.ShowIvoryHKEnergyAccumForm();
                    break;
                case EN_MeterType.Mt_Tallenor:
                    this.ShowTallenorEnergyForm();
                    break;
                default:
                    this.ShowDiBEnergyAcum();
                    break;
            }
        }

        /// <summary>
        /// Opens the Tallenor energy form when id 12 is clicked on a Tallenor meter.
        /// </summary>
        private void ShowTallenorEnergyForm()
        {
            try
            {
                if (tallenorEnergyForm != null && !tallenorEnergyForm.IsDisposed)
                {
                    BringToFront(tallenorEnergyForm);
                }
                else
                {
                    NewTallenorEnergyForm();
                    ShowForm(tallenorEnergyForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewTallenorEnergyForm()
        {
            if (this.meter != null)
            {
                // Built from the operator and the whole meter.
                tallenorEnergyForm = new TallenorCumulativeEnergyForm(this.dlmsOper, this.meter);
                this.SetForm(this.tallenorEnergyForm);
            }
        }


        /// <summary>
        /// Opens the IvoryHK energy form for IvoryHK and DoryHK meters.
        /// </summary>
        private void ShowIvoryHKEnergyAccumForm()
        {
            try
            {
                if (this.ivoryHKEnergyAccumForm != null && !this.ivoryHKEnergyAccumForm.IsDisposed)
                {
                    BringToFront(ivoryHKEnergyAccumForm);
                }
                else
                {
                    NewIvoryHKEnergyAccumForm();
                    ShowForm(ivoryHKEnergyAccumForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewIvoryHKEnergyAccumForm()
        {
            if (this.meter != null)
            {
                // Built from the operator and the meter.
                this.ivoryHKEnergyAccumForm = new IvoryHKEnergyAccumForm(dlmsOper, this.meter);
                this.SetForm(this.ivoryHKEnergyAccumForm);
            }
        }

        /// <summary>
        /// Opens the TuNa energy form when id 12 is clicked on a TuNa meter.
        /// </summary>
        private void ShowTunaEnergyAcum()
        {
            try
            {
                if (this.tunaEnergyCumForm != null && !this.tunaEnergyCumForm.IsDisposed)
                {
                    BringToFront(tunaEnergyCumForm);
                }
                else
                {
                    NewTunaEnergyCumForm();
                    ShowForm(tunaEnergyCumForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewTunaEnergyCumForm()
        {
            if (this.meter != null)
            {
                // Built from the operator and the meter.
                this.tunaEnergyCumForm = new TunaEnergyCumForm(this.dlmsOper, this.meter);
                this.SetForm(this.tunaEnergyCumForm);
            }
        }


        /// <summary>
        /// Default energy accumulation path for meter types without their own branch.
        /// </summary>
        private void ShowDiBEnergyAcum()
        {
            try
            {
                if (this.energycumform != null && !this.energycumform.IsDisposed)
                {
                    BringToFront(this.energycumform);
                }
                else
                {
                    NewEnergyCumForm();
                    ShowForm(this.energycumform);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }

        }
      
        protected void NewEnergyCumForm()
        {
            if (this.meter != null)
            {
                // Built from the operator and the meter.
                this.energycumform = new EnergyCumForm(this.dlmsOper, this.meter);
                this.SetForm(this.energycumform);
            }
        }





        /// <summary>
        /// Dispatcher for id 13. It has the same branches as ShowEnergyAcum, plus one for Mars;
        /// other types fall back to the DiB demand form.
        /// </summary>
        protected void ShowDemandAcum()
        {
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_TuNa:
                    this.ShowTunaDemandCum();
                    break;
                case EN_MeterType.Mt_IvoryHK:
                case EN_MeterType.Mt_DoryHK:
                    this.ShowIvoryHKDemandCumForm();
                    break;
                case EN_MeterType.Mt_Tallenor:
                    this.ShowTallenorDemandEnergyForm();
                    break;
                case EN_MeterType.Mt_Mars:
                    this.ShowMarsDemandForm();
                    break;
                default:
                    this.ShowDiBDemandCum();
                    break;
            }
        }

        /// <summary>
        /// Opens the Mars demand form when id 13 is clicked on a Mars meter.
        /// </summary>
        private void ShowMarsDemandForm()
        {
            try
            {
                if (marsDemandForm != null && !marsDemandForm.IsDisposed)
                {
                    BringToFront(marsDemandForm);
                }
                else
                {
                    NewMarsDemandForm();
                    ShowForm(marsDemandForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewMarsDemandForm()
        {
            if (this.meter != null)
            {
                // The meter is passed as MarsMeterClass, which is null for other meter types.
                marsDemandForm = new MarsDemandForm(this.meter as MarsMeterClass, this.dlmsOper);
                this.SetForm(this.marsDemandForm);
            }
        }

        /// <summary>
        /// Opens the Tallenor demand form when id 13 is clicked on a Tallenor meter.
        /// </summary>
        private void ShowTallenorDemandEnergyForm()
        {
            try
            {
                if (tallenorDemandForm != null && !tallenorDemandForm.IsDisposed)
                {
                    BringToFront(tallenorDemandForm);
                }
                else
                {
                    NewTallenorDemandEnergyForm();
                    ShowForm(tallenorDemandForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewTallenorDemandEnergyForm()
        {
            if (this.meter != null)
            {
                // Built from the operator and the whole meter.
                tallenorDemandForm = new TallenorDemandEnergyForm(this.dlmsOper, this.meter);
                this.SetForm(this.tallenorDemandForm);
            }
        }

        /// <summary>
        /// Opens the IvoryHK demand form for IvoryHK and DoryHK meters.
        /// </summary>
        private void ShowIvoryHKDemandCumForm()
        {
            try
            {
                if (ivoryHKDemandCumForm != null && !ivoryHKDemandCumForm.IsDisposed)
                {
                    BringToFront(ivoryHKDemandCumForm);
                }
                else
                {
                    NewIvoryHKDemandCumForm();
                    ShowForm(ivoryHKDemandCumForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewIvoryHKDemandCumForm()
        {
            if (this.meter != null)
            {
                // Built from the operator and the meter.
                ivoryHKDemandCumForm = new IvoryHKDemandCumForm(dlmsOper, this.meter);
                this.SetForm(this.ivoryHKDemandCumForm);
            }
        }

        /// <summary>
        /// Opens the TuNa demand form when id 13 is clicked on a TuNa meter.
        /// </summary>
        private void ShowTunaDemandCum()
        {
            try
            {
                if (this.tunaDemandCumForm != null && !this.tunaDemandCumForm.IsDisposed)
                {
                    BringToFront(tunaDemandCumForm);
                }
                else
                {
                    NewTunaDemandCumForm();
                    ShowForm(tunaDemandCumForm);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        private void NewTunaDemandCumForm()
        {
            if (this.meter != null)
            {
                // Stores a TunaDemandCumForm in a field declared as TunaEnergyCumForm.
                this.tunaDemandCumForm = new TunaDemandCumForm(this.dlmsOper, this.meter);
                this.SetForm(this.tunaDemandCumForm);
            }
        }

        /// <summary>
        /// Default demand path for meter types without their own branch.
        /// </summary>
        private void ShowDiBDemandCum()
        {
            try
            {
                if (this.demandcumform != null && !this.demandcumform.IsDisposed)
                {
                    BringToFront(this.demandcumform);
                }
                else
                {
                    NewDemandCumForm();
                    ShowForm(this.demandcumform);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }

        }
        protected void NewDemandCumForm()
        {
            // Has no meter null check; DemandCumForm receives whatever meter holds.
            this.demandcumform = new DemandCumForm(this.dlmsOper, this.meter);
            this.SetForm(this.demandcumform);
        }

        /// <summary>
        /// Opens the monthly billing form for meter types that ShowMeterBillingDataForm does not
        /// route elsewhere.
        /// </summary>
        protected void ShowBillingForm()
        {
            try
            {
                if (this.billingform != null && !this.billingform.IsDisposed)
                {
                    BringToFront(this.billingform);
                }
                else
                {
                    NewBillingForm();
                    ShowForm(this.billingform);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }

        }
        /// <summary>
        /// Picks the monthly billing class; every branch passes the meter's billingprofile.
        /// </summary>
        protected void NewBillingForm()
        {
            if (this.meter != null)
            {
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_IvoryHK:
                        billingform = new IvoryHKBillingDataForm(dlmsOper, this.meter.billingprofile);
                        break;
                    case EN_MeterType.Mt_DoryHK:
                        // Prepay mode pm_Prepay selects the Croatia billing form for DoryHK.
                        if (Global.prepayMode == EN_PrepayMode.pm_Prepay)
                        {
                            billingform = new Forms.Read.Croatia.CrotBillingFormIIForm(dlmsOper, this.meter.billingprofile);
                        }
                        else
                        {
                            billingform = new IvoryHKBillingDataForm(this.dlmsOper, this.meter.billingprofile);
                        }
                        if (!string.IsNullOrEmpty(this.meter.metertype) && this.meter.metertype.Length > 5 && this.meter.metertype[5] == 'A')
                        {
                            billingform = new ApusBillingDataForm(dlmsOper, this.meter.billingprofile);
                        }
                        break;
                    default:
                        // Other meter types get MonthlyBillingForm.
                        billingform = new MonthlyBillingForm(dlmsOper, this.meter.billingprofile);
                        break;
                }
                this.SetForm(this.billingform);
            }
        }
        /// <summary>
        /// Opens the basic status form under id 8.
        /// </summary>
        protected void ShowInstanForm()
        {
            try
            {
                if (this.Instantform != null && !this.Instantform.IsDisposed)
                {
                    BringToFront(Instantform);
                }
                else
                {
                    NewInstanForm();
                    ShowForm(Instantform);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }
        /// <summary>
        /// Picks the basic status form class from the meter type.
        /// </summary>
        protected void NewInstanForm()
        {
            if (this.meter != null)
            {
                Instantform = null;
                switch (Global.metertype)
                {

                    case EN_MeterType.Mt_DoryHK:
                        Instantform = new ReadInstantParam(dlmsOper, this.meter); 
                        break;
                        case EN_MeterType.Mt_Tallenor:
                        Instantform = new TallenorBasicStatusForm(dlmsOper, this.meter);
                        break;
                    case EN_MeterType.Mt_Mars:
                        Instantform = new MarsBasicStatusForm(dlmsOper, this.meter);
                        break;
                    default:
                    {
                        // For types without a case, issp true selects ReadInstantParam, the class
                        // DoryHK also gets, and issp false selects PPBasicStatusForm.
                        if (this.meter.issp)
                        {
                            Instantform = new ReadInstantParam(dlmsOper, this.meter);
                        }
                        else
                        {
                            Instantform = new PPBasicStatusForm(dlmsOper, this.meter);
                        }
                    }
                        break;
                }
                this.SetForm(this.Instantform);
            }
        }
        /// <summary>
        /// The ShowType argument is only handed on to NewSingleTariffForm. Errors go to
        /// RecvSubFormMessage in normal state.
        /// </summary>
        protected void ShowSingleTariffForm(EN_ShowType ShowType)
        {
            try
            {
                if (this.singletariffform != null && !this.singletariffform.IsDisposed)
                {
                    BringToFront(singletariffform);
                }
                else
                {
                    NewSingleTariffForm(ShowType);
                    ShowForm(singletariffform);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessage(ex.Message);
            }
        }
        protected void NewSingleTariffForm(EN_ShowType ShowType)
        {
            // Needs both a meter and a non-null tariff; otherwise no form is made and the field
            // keeps its earlier value.
            if (this.meter != null && this.meter.tariff != null)
            {
                this.singletariffform = new SingleTariffForm(this.dlmsOper, this.meter.tariff);
                this.SetForm(this.singletariffform);
            }
        }
        /// <summary>
        /// Show Tariff Form
        /// </summary>
        protected void ShowTariffForm(EN_ShowType ShowType)
        {
            // Shows and raises a new tariff form itself, and only if NewTariffForm produced a live
            // form. Unlike the register and setting forms it does not set Dock.
            if (this.tariffform != null && !this.tariffform.IsDisposed)
            {
                BringToFront(this.tariffform);
            }
            else
            {
                NewTariffForm(ShowType);
                if (this.tariffform != null && !this.tariffform.IsDisposed)
                {
                    this.tariffform.Show();
                    BringToFront(this.tariffform);
                }
            }
        }


        /// <summary>
        /// new tariff form
        /// </summary>
        protected void NewTariffForm(EN_ShowType ShowType)
        {
            // Example: a DiB meter in pm_Prepay mode gets LionTariffForm, because the DiB test
            // comes before the prepay test. An IvoryHK meter in pm_Prepay mode gets
            // PrepayTariffForm.
            if (this.meter != null)
            {
                // The branches are checked in order: the meter type wins over prepay mode. Prepay
                // mode pm_Prepay picks the prepay tariff form only for types not matched above.
                if (Global.metertype == EN_MeterType.Mt_Amber || Global.metertype == EN_MeterType.Mt_Mars)
                {
                    this.tariffform = new Forms.Configure.Amber.AmberTariffForm(this.dlmsOper, this.meter.tariff);
                }
                else if (Global.metertype == EN_MeterType.Mt_TuNa)
                {
                    this.tariffform = new Forms.TUNA.TunaTariffForm(this.dlmsOper, this.meter.tariff);
                }
                else if (Global.metertype == EN_MeterType.Mt_DiB)
                {
                    this.tariffform = new Forms.Configure.DiB.LionTariffForm(this.dlmsOper, this.meter.tariff);
                }
                else if (Global.prepayMode == EN_PrepayMode.pm_Prepay)
                {
                    this.tariffform = new Forms.Configure.DiB.PrepayTariffForm(this.dlmsOper, this.meter.tariff);
                }
                else
                {
                    this.tariffform = new TariffForm(this.dlmsOper, this.meter.tariff);
                }
                // The caller's show type goes to the chosen form before SetForm;
                // ShowMeterTariffForm passes ST_Read.
                this.tariffform.showType = ShowType;
                this.SetForm(this.tariffform);
            }
        }
        /// <summary>
        /// Opens the India billing form when id 10 is clicked on an India meter.
        /// </summary>
        protected void ShowBillingDataForm()
        {
            if (this.billingdataform != null && !this.billingdataform.IsDisposed)
            {
                this.BringToFront(this.billingdataform);
            }
            else
            {
                this.NewBllingDataForm();
                this.ShowForm(this.billingdataform);
            }
        }
        /// <summary>
        /// Builds the India billing form over the meter's billingprofile.
        /// </summary>
        protected void NewBllingDataForm()
        {
            if (this.meter != null)
            {
                // Subtype ms_Ivory selects BillingDataForm. Any other subtype uses the
                // Pakistan billing form.
                if (Global.meterSubType == EN_MeterSubType.ms_Ivory)
                {
                    this.billingdataform = new BillingDataForm(this.dlmsOper, this.meter.billingprofile);
                }
                else
                {
                    this.billingdataform = new PakistanBillingForm(this.dlmsOper, this.meter.billingprofile);
                }
                this.SetForm(this.billingdataform);
            }
        }
        /// <summary>
        /// Opens the meter parameter form under id 9.
        /// </summary>
        protected void ShowParamForm()
        {
            if (this.meterparamform != null && !this.meterparamform.IsDisposed)
            {
                this.BringToFront(this.meterparamform);
            }
            else
            {
                this.NewMeterParamForm();
                this.ShowForm(this.meterparamform);
            }
        }
        /// <summary>
        /// DoryHK and the default case both build MeterNewParamForm, so only Tallenor meters get a
        /// different class here.
        /// </summary>
        protected void NewMeterParamForm()
        {
            if (this.meter != null)
            {
                switch (Global.metertype)
                {

                    case EN_MeterType.Mt_DoryHK:
                        this.meterparamform = new MeterNewParamForm(this.dlmsOper, this.meter);
                        break;
                    case EN_MeterType.Mt_Tallenor:
                        this.meterparamform = new TallenorMeterParameterForm(this.dlmsOper, this.meter);
                        break;
                    default:
                        this.meterparamform = new MeterNewParamForm(this.dlmsOper, this.meter);
                        break;
                }
                this.SetForm(this.meterparamform);
            }
        }
        /// <summary>
        /// Routes a message to the status bar in normal state. When called off the UI thread,
        /// Invoke marshals the call onto the status bar's thread and returns without DoEvents. On
        /// the UI thread, DoEvents afterwards processes pending window messages so the text can
        /// appear during a long operation.
        /// </summary>
        protected void RecvSubFormMessage(string message)
        {
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(delegate
                {
                    this.ShowStatusMessage(message, en_state.en_normal);
                }));
                return;
            }
            this.ShowStatusMessage(message, en_state.en_normal);
            Application.DoEvents();
        }

        /// <summary>
        /// Disposes sub-forms hosted in splitContainer1.Panel2 when the window closes. After that
        /// their IsDisposed is true, so the cached fields would no longer be reused. A garbage
        /// collection is then forced.
        /// </summary>
        protected void MeterRead_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (object o in this.splitContainer1.Panel2.Controls)
            {
                Control tmp = (Control)o;
                tmp.Dispose();
            }
            GC.Collect();
        }

        /// <summary>
        /// Disposes the designer container, and with it imageList1, before the base form disposes
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates imageList1 inside the components container and loads its images from the form's
        /// resources. It sets the window size, icon and title, and wires MeterRead_Load and
        /// MeterRead_FormClosing to the Load and FormClosing events. The suspend and resume layout
        /// calls bracket these changes so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterRead));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "local.bmp");
            this.imageList1.Images.SetKeyName(1, "meter.bmp");
            this.imageList1.Images.SetKeyName(2, "fold.bmp");
            this.imageList1.Images.SetKeyName(3, "foldopen.bmp");
            this.imageList1.Images.SetKeyName(4, "conn.ico");
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(842, 586);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MeterRead";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Reading ";
            this.Load += new System.EventHandler(this.MeterRead_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeterRead_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
