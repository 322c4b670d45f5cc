/*
 * Hosts a set of meter command windows inside a container form. On load it fills the tree view
 * from the "treeview1" configuration nodes, then registers a numeric command code for each window
 * in the inherited method table; eight prepayment-related codes are added only when the global
 * meter subtype is Ziv. Each code maps to a Show method that brings the cached window forward if
 * it is still alive, or else calls a matching New method to build it from the inherited DLMS
 * operator and current meter, pass it to SetForm and hand it to ShowForm. ShowForm also points the
 * public OnStateChange delegate at the newest GGIForm shown, so ConnectState relays connection
 * state to that one window.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Melsazo.DLMS;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;

using SmartSet.Forms.Read;
using MeterSubType = SmartSet.EN_MeterSubType;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Each window field below caches one child window between command calls. A field is rebuilt
    /// only when it is null or its window has been disposed, so each command keeps at most one live
    /// window per container.
    /// </summary>
    public class CGIContainForm : ContainLogForm
    {
        /// <summary>
        /// Fields in this first group have no initializer and start as null by language default, so
        /// the first call to each Show method always goes through its New method.
        /// </summary>
        private DisconnectMeterCommandForm disconnectMeterCommandForm;
        private ConnEstabAppAssoForm connEstabAppAssoForm;
        private SynMeterDateTimeForm synMeterDateTimeForm;
        private CheckMeterDateTimeForm checkMeterDateTimeForm;
        private GetEventLogsForm getEventLogsForm;
        private ConnectMeterForm connectMeterForm;
        private GetHistoricalEnergyRegistersForm getHistoricalEnergyRegistersForm;
        private GetCurrentEnergyRegistersForm getCurrentEnergyRegistersForm;
        private GetLoadProfileForm getLoadProfileForm;
        private ChangeOfSupplierForm changeOfSupplierForm;
        private ChangeOfTenancyForm changeOfTenancyForm;
        private GetActiveHANForm getActiveHANForm;
        private AuthorizePairDeviceWithHANForm authorizePairDeviceWithHANForm;
        private BackupHANForm backupHANForm;
        private RemoveHANForm removeHANForm;
        private RestoreHANForm restoreHANForm;
        private GetSignalStrengthForm getSignalStrengthForm;
        private SetAlarmErrorFilterForm setAlarmErrorFilterForm;
        private GetAlarmErrorRegisterForm getAlarmErrorRegisterForm;
        private CreateHANForm createHANForm;
        /// <summary>
        /// A second SetAlarmErrorFilterForm, separate from setAlarmErrorFilterForm, built with the
        /// event log filter items and its own title. Because the fields differ, the alarm filter
        /// window and the event log filter window are cached apart and can be open at the same
        /// time.
        /// </summary>
        private SetAlarmErrorFilterForm setEventLogFilterForm;
        private ResetAlarmErrorRegisterForm resetAlarmErrorRegisterForm;
        private SetPriceMatrixForm setPriceMatrixForm;
        private SetStandingChargeForm setStandingChargeForm;
        private SetTariffRateSwitchingConfigurationForm setTariffRateSwitchingConfigurationForm;
        private FirmwareUpgradeForm firmwareUpgradeForm;
        private GetFirmwareVersionForm getFirmwareVersionForm;
        private GetHANEventLogForm getHANEventLogForm;
        private PairDeviceWithHANForm pairDeviceWithHANForm;
        private RemoveGasMirrorForm removeGasMirrorForm;
        /// <summary>
        /// Declared as RemoveGasMirrorForm but assigned a ForceRemoveGasMirrorForm in
        /// NewForceRemoveGasMirrorForm, so that type must be assignable to RemoveGasMirrorForm for
        /// the assignment to compile. It is still cached apart from removeGasMirrorForm.
        /// </summary>
        private RemoveGasMirrorForm forceRemoveGasMirrorForm;
        private SetIHDMessageForm setIHDMessageForm;
        private UnauthorizePairDeviceWithHANForm unauthorizePairDeviceWithHANForm;
        /// <summary>
        /// The fields from here to cgiPrepaymentBillingProfileForm back the codes registered only
        /// for the Ziv subtype, plus the GPRS modem window; for other subtypes most of them are
        /// never built. The explicit null initializers match the language default.
        /// </summary>
        private CGIOperatorSelectionForm cgiOperatorSelectionForm = null;
        private CGIGPRSModemSetupForm cgiGprsModemSetup = null;
        private CGIPrepaymentModeScript cgiScriptTableForm = null;
        private PaymentModeActivateTimeSchedulerForm paymentModeActivateTimeSchedulerForm = null;
        private CGIPaymentModeForm paymentModeForm = null;
        private CGIPaymentOperationForm cgiPaymentOperationForm = null;
        private CGIPrePaymentConfigForm cgiPrepaymentConfig = null;
        private CGIDebtConfigForm cgiDebtConfigForm = null;
        private CGIPrepaymentBillingProfileForm cgiPrepaymentBillingProfileForm = null;

        /// <summary>
        /// Replaced, not appended to, by ShowForm each time a GGIForm is shown, so any handler
        /// assigned from outside is dropped at the next such call. ConnectState invokes it.
        /// </summary>
        public DLMSStateChange OnStateChange;

        /// <summary>
        /// The container's command table and meter, under the names this form uses.
        /// </summary>
        private Dictionary<int, MethodEvent> eventMethodList { get { return methodDict; } }
        private MeterClass curDevice { get { return meter; } }

        /// <summary>
        /// Designer component container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Passes no meter or DLMS operator to the base; the window builders read the inherited
        /// meter through curDevice and the inherited dlmsOper.
        /// </summary>
        public CGIContainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hands the meter and DLMS operator to the base form, which is where curDevice and
        /// dlmsOper are read from in every New method.
        /// </summary>
        public CGIContainForm(MeterClass meter, DLMSOperator dlms)
            : base(meter, dlms)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wired to the Load event in InitializeComponent. The three steps run in a fixed order:
        /// the tree is filled first, its nodes are saved next, and the command table is built last.
        /// </summary>
        private void CGIContainForm_Load(object sender, EventArgs e)
        {
            // Runs before SaveOriginalTreeNodes so that call sees the nodes just read from
            // configuration rather than an empty tree.
            FillTreeView();
            SaveOriginalTreeNodes();
            // Must run only once per instance: Dictionary.Add throws ArgumentException on a key
            // already present, so a second call would fail on code 256.
            InitMethodList();
        }

        /// <summary>
        /// Clearing first means a repeated call rebuilds the tree instead of appending duplicates.
        /// Each configuration entry becomes one root-level node in list order, with its Name as the
        /// visible text and its Value kept in Tag; an empty list leaves the tree empty.
        /// </summary>
        private void FillTreeView()
        {
            treeView1.Nodes.Clear();

            // The section name passed here selects which configuration entries fill this tree.
            List<ConfigurationNode> nodes = Global.ReadConfigurationNodes("treeview1");
            foreach (ConfigurationNode n in nodes)
            {
                TreeNode node = new TreeNode(n.Name);
                node.Tag = n.Value;
                treeView1.Nodes.Add(node);
            }
        }

        /// <summary>
        /// Fills the inherited command table with code-to-delegate pairs. Codes 256 through 288 and
        /// 292 are added for every meter subtype. Codes 293 through 300 are added only for Ziv, so
        /// for other subtypes no entry exists for them.
        /// </summary>
        protected override void InitMethodList()
        {
            #region CGI

            // Each key must be unique in the table; adding a code twice throws ArgumentException
            // and stops the rest of the registration.
            eventMethodList.Add(256, new MethodEvent(ShowDisconnectMeterCommandForm));
            eventMethodList.Add(257, new MethodEvent(ShowConnEstabAppAssoForm));
            eventMethodList.Add(258, new MethodEvent(ShowSynMeterDateTimeForm));
            eventMethodList.Add(259, new MethodEvent(ShowCheckMeterDateTimeForm));
            eventMethodList.Add(260, new MethodEvent(ShowGetEventLogsForm));
            eventMethodList.Add(261, new MethodEvent(ShowConnectMeterForm));
            eventMethodList.Add(262, new MethodEvent(ShowGetHistoricalEnergyRegistersForm));
            eventMethodList.Add(263, new MethodEvent(ShowGetCurrentEnergyRegistersForm));
            eventMethodList.Add(264, new MethodEvent(ShowGetLoadProfileForm));
            eventMethodList.Add(265, new MethodEvent(ShowChangeOfSupplierForm));
            eventMethodList.Add(266, new MethodEvent(ShowChangeOfTenancyForm));
            eventMethodList.Add(267, new MethodEvent(ShowGetActiveHANForm));
            eventMethodList.Add(268, new MethodEvent(ShowAuthorizePairDeviceWithHANForm));
            eventMethodList.Add(269, new MethodEvent(ShowBackupHANForm));
            eventMethodList.Add(270, new MethodEvent(ShowRemoveHANForm));
            eventMethodList.Add(271, new MethodEvent(ShowRestoreHANForm));
            eventMethodList.Add(272, new MethodEvent(ShowGetSignalStrengthForm));
            eventMethodList.Add(273, new MethodEvent(ShowSetAlarmErrorFilterForm));
            eventMethodList.Add(274, new MethodEvent(ShowGetAlarmErrorRegisterForm));
            eventMethodList.Add(275, new MethodEvent(ShowCreateHANForm));
            eventMethodList.Add(276, new MethodEvent(ShowSetEventLogFilterForm));
            eventMethodList.Add(277, new MethodEvent(ShowResetAlarmErrorRegisterForm));
            eventMethodList.Add(278, new MethodEvent(ShowSetPriceMatrixForm));
            eventMethodList.Add(279, new MethodEvent(ShowSetStandingChargeForm));
            eventMethodList.Add(280, new MethodEvent(ShowSetTariffRateSwitchingConfigurationForm));
            eventMethodList.Add(281, new MethodEvent(ShowFirmwareUpgradeForm));
            eventMethodList.Add(282, new MethodEvent(ShowGetFirmwareVersionForm));
            eventMethodList.Add(283, new MethodEvent(ShowGetHanEventLogForm));
            eventMethodList.Add(284, new MethodEvent(ShowPairDeviceWithHANForm));
            eventMethodList.Add(285, new MethodEvent(ShowRemoveGasMirrorForm));
            eventMethodList.Add(286, new MethodEvent(ShowForceRemoveGasMirrorForm));
            eventMethodList.Add(287, new MethodEvent(ShowSetIHDMessageForm));
            eventMethodList.Add(288, new MethodEvent(ShowUnauthorizePairDeviceWithHANForm));
            // Registered outside the Ziv check, so the GPRS modem window is available for every
            // subtype.
            eventMethodList.Add(292, new MethodEvent(ShowCGIGprsModemSetup));
            // The subtype is read from the global setting at load time. For example, with
            // meterSubType set to Ziv, codes 293 to 300 are added and the table holds 42 entries;
            // with any other subtype it holds 34.
            if (Global.meterSubType == MeterSubType.Ziv)
            {
                eventMethodList.Add(293, new MethodEvent(ShowCGIScriptTableForm));
                eventMethodList.Add(294, new MethodEvent(ShowCGIPaymentModeActivateTimeScheduler));
                eventMethodList.Add(295, new MethodEvent(ShowCGIPaymentModeForm));
                eventMethodList.Add(296, new MethodEvent(ShowCGIPaymentOperationForm));
                eventMethodList.Add(297, new MethodEvent(ShowCGIPrepaymentConfig));
                eventMethodList.Add(298, new MethodEvent(ShowCGIDebetConfig));
                eventMethodList.Add(299, new MethodEvent(ShowPrepaymentBillingProfile));
                eventMethodList.Add(300, new MethodEvent(ShowCGIOperatorSelection));
            }
            #endregion

           
        }

        /// <summary>
        /// Follows the pattern of the Ziv-group Show methods: it reuses a live window or builds a
        /// new one, without a try/catch, so any exception from building or showing reaches the
        /// caller.
        /// </summary>
        private void ShowCGIDebetConfig()
        {
            // A window the user has closed is disposed, so it fails this test and a fresh one is
            // built instead of reviving the old instance.
            if (cgiDebtConfigForm != null &&
                !cgiDebtConfigForm.IsDisposed)
            {
                cgiDebtConfigForm.BringToFront();
                return;
            }
            // The build must come before ShowForm, because ShowForm receives whatever the field
            // holds after NewCGIDebtConfigForm returns.
            NewCGIDebtConfigForm();
            // When no meter is set, NewCGIDebtConfigForm builds nothing and the field keeps its
            // earlier value, which is null on first use.
            ShowForm(cgiDebtConfigForm);
            
        }

        /// <summary>
        /// Builds only when a meter is present. The `as` cast yields null instead of throwing when
        /// the meter is not a DeviceClass, so the form may receive a null device.
        /// </summary>
        private void NewCGIDebtConfigForm()
        {
            if (curDevice != null)
            {
                // Here the DLMS operator comes first and the device second, matching most of the
                // non-Ziv builders below.
                cgiDebtConfigForm = new CGIDebtConfigForm(dlmsOper,
                    curDevice as DeviceClass);
                SetForm(cgiDebtConfigForm);
            }
        }

        /// <summary>
        /// Same reuse-or-build flow for the prepayment billing profile window, code 299.
        /// </summary>
        private void ShowPrepaymentBillingProfile()
        {
            if (cgiPrepaymentBillingProfileForm != null &&
                !cgiPrepaymentBillingProfileForm.IsDisposed)
            {
                cgiPrepaymentBillingProfileForm.BringToFront();
                return;
            }
            // Leaves cgiPrepaymentBillingProfileForm unchanged when curDevice is null, so ShowForm
            // then gets the prior value.
            NewPrepaymentBillingProfile();
            ShowForm(cgiPrepaymentBillingProfileForm);
        }

        /// <summary>
        /// SetForm is applied to each new window before ShowForm sees it, here and in every other
        /// builder.
        /// </summary>
        private void NewPrepaymentBillingProfile()
        {
            if (curDevice != null)
            {
                // The constructor takes the DLMS operator first and the device second.
                cgiPrepaymentBillingProfileForm = new CGIPrepaymentBillingProfileForm(dlmsOper,
                    curDevice as DeviceClass);
                SetForm(cgiPrepaymentBillingProfileForm);
            }
        }

        /// <summary>
        /// Reuse-or-build for the prepayment configuration window, code 297.
        /// </summary>
        private void ShowCGIPrepaymentConfig()
        {
            if (cgiPrepaymentConfig != null &&
                !cgiPrepaymentConfig.IsDisposed)
            {
                cgiPrepaymentConfig.BringToFront();
                return;
            }
            NewCGIPrepayment();
            ShowForm(cgiPrepaymentConfig);

        }

        /// <summary>
        /// Unlike the debt and billing profile builders, this one takes the device first and also
        /// passes the container itself as the third argument.
        /// </summary>
        private void NewCGIPrepayment()
        {
            if (curDevice != null)
            {
                // Passing this gives the new window a reference to this container form.
                cgiPrepaymentConfig = new CGIPrePaymentConfigForm(curDevice as DeviceClass, dlmsOper, this);
                SetForm(cgiPrepaymentConfig);
            }
        }

        /// <summary>
        /// Reuse-or-build for the payment operation window, code 296.
        /// </summary>
        private void ShowCGIPaymentOperationForm()
        {
            if (cgiPaymentOperationForm != null && !cgiPaymentOperationForm.IsDisposed)
            {
                cgiPaymentOperationForm.BringToFront();
                return;
            }
            NewPaymentOperationForm();
            ShowForm(cgiPaymentOperationForm);
        }

        /// <summary>
        /// Device first, DLMS operator second, container third; only built when a meter is present.
        /// </summary>
        private void NewPaymentOperationForm()
        {
            if (curDevice != null)
            {
                cgiPaymentOperationForm = new CGIPaymentOperationForm(curDevice as DeviceClass, dlmsOper, this);
                SetForm(cgiPaymentOperationForm);
            }
        }

        /// <summary>
        /// Reuse-or-build for the payment mode window, code 295, cached in paymentModeForm.
        /// </summary>
        private void ShowCGIPaymentModeForm()
        {
            if (paymentModeForm != null && !paymentModeForm.IsDisposed)
            {
                paymentModeForm.BringToFront();
                return;
            }
            NewCGIPaymentModeForm();
            ShowForm(paymentModeForm);
        }

        /// <summary>
        /// Same argument order as the payment operation builder: device, DLMS operator, then this
        /// container.
        /// </summary>
        private void NewCGIPaymentModeForm()
        {
            if (curDevice != null)
            {
                paymentModeForm = new CGIPaymentModeForm(curDevice as DeviceClass, dlmsOper, this);
                SetForm(paymentModeForm);
            }
        }

        /// <summary>
        /// Reuse-or-build for the payment mode activation scheduler, code 294.
        /// </summary>
        private void ShowCGIPaymentModeActivateTimeScheduler()
        {
            if (paymentModeActivateTimeSchedulerForm != null && !paymentModeActivateTimeSchedulerForm.IsDisposed)
            {
                paymentModeActivateTimeSchedulerForm.BringToFront();

                return;
            }

            NewCGIPaymentModeActivateTimeSchedulerForm();

            ShowForm(paymentModeActivateTimeSchedulerForm);
        }

        /// <summary>
        /// This builder gives the window a SingleActionSchedule object for one fixed OBIS code
        /// instead of the device itself.
        /// </summary>
        private void NewCGIPaymentModeActivateTimeSchedulerForm()
        {
            if (curDevice != null)
            {
                // The dotted OBIS text is converted to hex form before it reaches the schedule
                // constructor; the schedule receives the converted string, not the dotted one.
                String strOBISCode = Common.Common.OBISCode2Hex("0.0.15.1.13.255");

                // The schedule wraps the raw meter (curDevice without a DeviceClass cast) together
                // with the converted code, and the window receives only the operator and that
                // schedule.
                paymentModeActivateTimeSchedulerForm = new PaymentModeActivateTimeSchedulerForm(dlmsOper
                    , new SingleActionSchedule(curDevice, strOBISCode));

                SetForm(paymentModeActivateTimeSchedulerForm);
            }
        }

        /// <summary>
        /// Reuse-or-build for the prepayment mode script window, code 293, cached in
        /// cgiScriptTableForm.
        /// </summary>
        private void ShowCGIScriptTableForm()
        {
            if (cgiScriptTableForm != null && !cgiScriptTableForm.IsDisposed)
            {
                cgiScriptTableForm.BringToFront();
                return;
            }
            NewCGIScriptTableForm();
            ShowForm(cgiScriptTableForm);
        }

        /// <summary>
        /// Device first, DLMS operator second, then this container; skipped when no meter is
        /// present.
        /// </summary>
        private void NewCGIScriptTableForm()
        {
            if (curDevice != null)
            {
                cgiScriptTableForm = new CGIPrepaymentModeScript(curDevice as DeviceClass
                    , dlmsOper, this);
                SetForm(cgiScriptTableForm);
            }
        }

        /// <summary>
        /// Reuse-or-build for the operator selection window, code 300, the last code in the Ziv
        /// group.
        /// </summary>
        private void ShowCGIOperatorSelection()
        {
            if (cgiOperatorSelectionForm != null && !cgiOperatorSelectionForm.IsDisposed)
            {
                cgiOperatorSelectionForm.BringToFront();
                return;
            }
            NewCGIOperatorSelectionForm();
            ShowForm(cgiOperatorSelectionForm);
        }

        /// <summary>
        /// Takes the device and DLMS operator only, with no container reference.
        /// </summary>
        private void NewCGIOperatorSelectionForm()
        {
            if (curDevice != null)
            {
                cgiOperatorSelectionForm = new CGIOperatorSelectionForm(curDevice as DeviceClass
                    , dlmsOper);
                SetForm(cgiOperatorSelectionForm);
            }
        }

        /// <summary>
        /// Reuse-or-build for the GPRS modem setup window, code 292, which is registered for all
        /// subtypes.
        /// </summary>
        private void ShowCGIGprsModemSetup()
        {
            if (cgiGprsModemSetup != null && !cgiGprsModemSetup.IsDisposed)
            {
                cgiGprsModemSetup.BringToFront();
                return;
            }
            NewCGIGprsModemSetup();
            ShowForm(cgiGprsModemSetup);
        }

        /// <summary>
        /// Device first, DLMS operator second, and built only when a meter is present.
        /// </summary>
        private void NewCGIGprsModemSetup()
        {
            if (curDevice != null)
            {
                cgiGprsModemSetup = new CGIGPRSModemSetupForm(curDevice as DeviceClass,
                     dlmsOper);
                SetForm(cgiGprsModemSetup);
            }
        }

        /// <summary>
        /// Follows the pattern used by codes 256 to 288: the live window is raised with
        /// BringToFrontII, and the whole reuse-or-build step sits in a try/catch, so a failure is
        /// logged and the command returns normally.
        /// </summary>
        private void ShowUnauthorizePairDeviceWithHANForm()
        {
            try
            {
                if (unauthorizePairDeviceWithHANForm != null && !unauthorizePairDeviceWithHANForm.IsDisposed)
                {
                    unauthorizePairDeviceWithHANForm.BringToFrontII();
                }
                else
                {
                    NewUnauthorizePairDeviceWithHANForm();

                    ShowForm(unauthorizePairDeviceWithHANForm);
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. If the build throws, the field keeps its
                // old value; if ShowForm throws after the build, the field already holds the new
                // window.
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Unlike the Ziv-group builders, these builders do not check for a missing meter. The
        /// window is always built, and it receives a null device when curDevice is null or not a
        /// DeviceClass.
        /// </summary>
        private void NewUnauthorizePairDeviceWithHANForm()
        {
            unauthorizePairDeviceWithHANForm = new UnauthorizePairDeviceWithHANForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(unauthorizePairDeviceWithHANForm);
        }

        /// <summary>
        /// Reuse-or-build for the IHD message window, code 287, with errors logged and swallowed.
        /// </summary>
        private void ShowSetIHDMessageForm()
        {
            try
            {
                if (setIHDMessageForm != null && !setIHDMessageForm.IsDisposed)
                {
                    setIHDMessageForm.BringToFrontII();
                }
                else
                {
                    NewSetIHDMessageForm();

                    ShowForm(setIHDMessageForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Always builds, passing the DLMS operator and the cast device.
        /// </summary>
        private void NewSetIHDMessageForm()
        {
            setIHDMessageForm = new SetIHDMessageForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(setIHDMessageForm);
        }

        /// <summary>
        /// Reuse-or-build for the forced gas mirror removal window, code 286, kept apart from the
        /// plain removal window under code 285.
        /// </summary>
        private void ShowForceRemoveGasMirrorForm()
        {
            try
            {
                if (forceRemoveGasMirrorForm != null && !forceRemoveGasMirrorForm.IsDisposed)
                {
                    forceRemoveGasMirrorForm.BringToFrontII();
                }
                else
                {
                    NewForceRemoveGasMirrorForm();

                    ShowForm(forceRemoveGasMirrorForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Stores a ForceRemoveGasMirrorForm in a field typed as RemoveGasMirrorForm; the later
        /// IsDisposed and BringToFrontII calls go through that field type.
        /// </summary>
        private void NewForceRemoveGasMirrorForm()
        {
            forceRemoveGasMirrorForm = new ForceRemoveGasMirrorForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(forceRemoveGasMirrorForm);
        }

        /// <summary>
        /// Reuse-or-build for the gas mirror removal window, code 285.
        /// </summary>
        private void ShowRemoveGasMirrorForm()
        {
            try
            {
                if (removeGasMirrorForm != null && !removeGasMirrorForm.IsDisposed)
                {
                    removeGasMirrorForm.BringToFrontII();
                }
                else
                {
                    NewRemoveGasMirrorForm();

                    ShowForm(removeGasMirrorForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Same constructor shape as the forced variant, but builds the plain RemoveGasMirrorForm.
        /// </summary>
        private void NewRemoveGasMirrorForm()
        {
            removeGasMirrorForm = new RemoveGasMirrorForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(removeGasMirrorForm);
        }

        /// <summary>
        /// Reuse-or-build for the HAN pairing window, code 284.
        /// </summary>
        private void ShowPairDeviceWithHANForm()
        {

            try
            {
                if (pairDeviceWithHANForm != null && !pairDeviceWithHANForm.IsDisposed)
                {
                    pairDeviceWithHANForm.BringToFrontII();
                }
                else
                {
                    NewPairDeviceWithHANForm();

                    ShowForm(pairDeviceWithHANForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
            
        }

        /// <summary>
        /// Always builds with the DLMS operator and the cast device.
        /// </summary>
        private void NewPairDeviceWithHANForm()
        {
            pairDeviceWithHANForm = new PairDeviceWithHANForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(pairDeviceWithHANForm);
        }

        /// <summary>
        /// Reuse-or-build for the HAN event log window, code 283.
        /// </summary>
        private void ShowGetHanEventLogForm()
        {
            try
            {
                if (getHANEventLogForm != null && !getHANEventLogForm.IsDisposed)
                {
                    getHANEventLogForm.BringToFrontII();
                }
                else
                {
                    NewGetHANEventLogForm();

                    ShowForm(getHANEventLogForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// The builder name uses the HAN capitalisation while the Show method does not; both refer
        /// to getHANEventLogForm.
        /// </summary>
        private void NewGetHANEventLogForm()
        {
            getHANEventLogForm = new GetHANEventLogForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(getHANEventLogForm);
        }

        /// <summary>
        /// Reuse-or-build for the firmware version window, code 282.
        /// </summary>
        private void ShowGetFirmwareVersionForm()
        {
            try
            {
                if (getFirmwareVersionForm != null && !getFirmwareVersionForm.IsDisposed)
                {
                    getFirmwareVersionForm.BringToFrontII();
                }
                else
                {
                    NewGetFirmwareVersionForm();

                    ShowForm(getFirmwareVersionForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewGetFirmwareVersionForm()
        {
            getFirmwareVersionForm = new GetFirmwareVersionForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(getFirmwareVersionForm);
        }

        /// <summary>
        /// Reuse-or-build for the firmware upgrade window, code 281.
        /// </summary>
        private void ShowFirmwareUpgradeForm()
        {
            try
            {
                if (firmwareUpgradeForm != null && !firmwareUpgradeForm.IsDisposed)
                {
                    firmwareUpgradeForm.BringToFrontII();
                }
                else
                {
                    NewFirmwareUpgradeForm();

                    ShowForm(firmwareUpgradeForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewFirmwareUpgradeForm()
        {
            firmwareUpgradeForm = new FirmwareUpgradeForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(firmwareUpgradeForm);
        }

        /// <summary>
        /// Reuse-or-build for the tariff rate switching window, code 280.
        /// </summary>
        private void ShowSetTariffRateSwitchingConfigurationForm()
        {
            try
            {
                if (setTariffRateSwitchingConfigurationForm != null && !setTariffRateSwitchingConfigurationForm.IsDisposed)
                {
                    setTariffRateSwitchingConfigurationForm.BringToFrontII();
                }
                else
                {
                    NewSetTariffRateSwitchingConfigurationForm();

                    ShowForm(setTariffRateSwitchingConfigurationForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewSetTariffRateSwitchingConfigurationForm()
        {
            setTariffRateSwitchingConfigurationForm = new SetTariffRateSwitchingConfigurationForm(dlmsOper
            , curDevice as DeviceClass);

            SetForm(setTariffRateSwitchingConfigurationForm);
        }

        /// <summary>
        /// Reuse-or-build for the standing charge window, code 279.
        /// </summary>
        private void ShowSetStandingChargeForm()
        {
            try
            {
                if (setStandingChargeForm != null && !setStandingChargeForm.IsDisposed)
                {
                    setStandingChargeForm.BringToFrontII();
                }
                else
                {
                    NewSetStandingChargeForm();

                    ShowForm(setStandingChargeForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewSetStandingChargeForm()
        {
            setStandingChargeForm = new SetStandingChargeForm(dlmsOper
                    , curDevice as DeviceClass);

            SetForm(setStandingChargeForm);
        }

        /// <summary>
        /// Reuse-or-build for the price matrix window, code 278.
        /// </summary>
        private void ShowSetPriceMatrixForm()
        {
            try
            {
                if (setPriceMatrixForm != null && !setPriceMatrixForm.IsDisposed)
                {
                    setPriceMatrixForm.BringToFrontII();
                }
                else
                {
                    NewSetPriceMatrixForm();

                    ShowForm(setPriceMatrixForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewSetPriceMatrixForm()
        {
            setPriceMatrixForm = new SetPriceMatrixForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(setPriceMatrixForm);
        }

        /// <summary>
        /// Reuse-or-build for the alarm and error register reset window, code 277.
        /// </summary>
        private void ShowResetAlarmErrorRegisterForm()
        {
            try
            {
                if (resetAlarmErrorRegisterForm != null && !resetAlarmErrorRegisterForm.IsDisposed)
                {
                    resetAlarmErrorRegisterForm.BringToFrontII();
                }
                else
                {
                    NewResetAlarmErrorRegisterForm();

                    ShowForm(resetAlarmErrorRegisterForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds a fresh item list on every call, so each new window gets its own list and later
        /// changes to one list do not reach another window.
        /// </summary>
        private void NewResetAlarmErrorRegisterForm()
        {
            List<DataItem> dataItems = new List<DataItem>();

            #region alarm + error
            // The hex code is turned into OBIS form before it is stored. This list holds the same
            // two items, with the same arguments, as the list built in
            // NewGetAlarmErrorRegisterForm.
            dataItems.Add(new DataItem("Alarm Register", Common.Common.Hex2OBISCode("0000616200FF")
            , 3, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("Error Register", Common.Common.Hex2OBISCode("0000616100FF")
            , 3, 2, RegisterType.Undefined, "--"));

            #endregion

            // The window receives the two-item list alongside the operator and device.
            resetAlarmErrorRegisterForm = new ResetAlarmErrorRegisterForm(dlmsOper
                , curDevice as DeviceClass, dataItems);

            SetForm(resetAlarmErrorRegisterForm);
        }

        /// <summary>
        /// Reuse-or-build for the event log filter window, code 276, which shares its class with
        /// the alarm filter window but uses its own field.
        /// </summary>
        private void ShowSetEventLogFilterForm()
        {
            try
            {
                if (setEventLogFilterForm != null && !setEventLogFilterForm.IsDisposed)
                {
                    setEventLogFilterForm.BringToFrontII();
                }
                else
                {
                    NewSetEventLogFilterForm();

                    ShowForm(setEventLogFilterForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds nine filter items whose hex codes differ only in the next-to-last byte. They use
        /// the same trailing arguments as the alarm and error filter items, not those of the
        /// register items.
        /// </summary>
        private void NewSetEventLogFilterForm()
        {
            List<DataItem> dataItems = new List<DataItem>();

            #region event filters

            // Each item pairs a display name with the OBIS form of its hex code; reordering these
            // calls changes the order in which the items are handed to the window.
            dataItems.Add(new DataItem("Standard Event Log Filter", Common.Common.Hex2OBISCode("00005D2C00FF")
            , 1, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("Fraud Detection Event Log Filter", Common.Common.Hex2OBISCode("00005D2C01FF")
            , 1, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("Disconnect Control Event Log Filter", Common.Common.Hex2OBISCode("00005D2C02FF")
            , 1, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("Firmware Event Log Filter", Common.Common.Hex2OBISCode("00005D2C03FF")
            , 1, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("Power Quality Event Log Filter", Common.Common.Hex2OBISCode("00005D2C04FF")
            , 1, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("Communications Event Log Filter", Common.Common.Hex2OBISCode("00005D2C05FF")
            , 1, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("Power Failure Event Log Filter", Common.Common.Hex2OBISCode("00005D2C09FF")
            , 1, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("Change Of Supplier/Tenancy Event Log Filter", Common.Common.Hex2OBISCode("00005D2C0BFF")
            , 1, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("HAN Event Log Filter", Common.Common.Hex2OBISCode("00005D2C0CFF")
            , 1, 2, RegisterType.Undefined, "--"));
            #endregion
            // Reuses the alarm filter window class with this longer list, so only the items and
            // the title tell the two windows apart.
            setEventLogFilterForm = new SetAlarmErrorFilterForm(dlmsOper
                , curDevice as DeviceClass, dataItems);

            // The title is set after construction and before SetForm and ShowForm, so it is
            // already in place when the window is shown.
            setEventLogFilterForm.Title = "Set Event Log Filter";

            SetForm(setEventLogFilterForm);
        }

        /// <summary>
        /// Reuse-or-build for the HAN creation window, code 275.
        /// </summary>
        private void ShowCreateHANForm()
        {
            try
            {
                if (createHANForm != null && !createHANForm.IsDisposed)
                {
                    createHANForm.BringToFrontII();
                }
                else
                {
                    NewCreateHANForm();

                    ShowForm(createHANForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewCreateHANForm()
        {
            createHANForm = new CreateHANForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(createHANForm);
        }

        /// <summary>
        /// Reuse-or-build for the alarm and error register read window, code 274.
        /// </summary>
        private void ShowGetAlarmErrorRegisterForm()
        {
            try
            {
                if (getAlarmErrorRegisterForm != null && !getAlarmErrorRegisterForm.IsDisposed)
                {
                    getAlarmErrorRegisterForm.BringToFrontII();
                }
                else
                {
                    NewGetAlarmErrorRegisterForm();

                    ShowForm(getAlarmErrorRegisterForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds the same two alarm and error items as the reset builder, as a separate list for
        /// this window.
        /// </summary>
        private void NewGetAlarmErrorRegisterForm()
        {
            #region alarm + error 
            List<DataItem> dataItems = new List<DataItem>();

            dataItems.Add(new DataItem("Alarm Register", Common.Common.Hex2OBISCode("0000616200FF")
            , 3, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("Error Register", Common.Common.Hex2OBISCode("0000616100FF")
            , 3, 2, RegisterType.Undefined, "--"));

            #endregion
            // The register read window receives the list together with the operator and device.
            getAlarmErrorRegisterForm = new GetAlarmErrorRegisterForm(dlmsOper
                , curDevice as DeviceClass, dataItems);

            SetForm(getAlarmErrorRegisterForm);
        }

        /// <summary>
        /// Reuse-or-build for the alarm and error filter window, code 273.
        /// </summary>
        private void ShowSetAlarmErrorFilterForm()
        {
            try
            {
                if (setAlarmErrorFilterForm != null && !setAlarmErrorFilterForm.IsDisposed)
                {
                    setAlarmErrorFilterForm.BringToFrontII();
                }
                else
                {
                    NewSetAlarmErrorFilterForm();

                    ShowForm(setAlarmErrorFilterForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Builds two filter items, one for alarms and one for errors, with their own codes and the
        /// same trailing arguments as the event log filters.
        /// </summary>
        private void NewSetAlarmErrorFilterForm()
        {
            List<DataItem> dataItems = new List<DataItem>();

            #region alarm + error 
            dataItems.Add(new DataItem("Alarm Filter", Common.Common.Hex2OBISCode("000061620AFF")
            , 1, 2, RegisterType.Undefined, "--"));

            dataItems.Add(new DataItem("Error Filter", Common.Common.Hex2OBISCode("000061610AFF")
            , 1, 2, RegisterType.Undefined, "--"));
            #endregion
            // The window keeps the constructor's title here; only the event log variant overrides
            // it.
            setAlarmErrorFilterForm = new SetAlarmErrorFilterForm(dlmsOper
                , curDevice as DeviceClass, dataItems);

            SetForm(setAlarmErrorFilterForm);
        }

        /// <summary>
        /// Reuse-or-build for the signal strength window, code 272.
        /// </summary>
        private void ShowGetSignalStrengthForm()
        {
            try
            {
                if (getSignalStrengthForm != null && !getSignalStrengthForm.IsDisposed)
                {
                    getSignalStrengthForm.BringToFrontII();
                }
                else
                {
                    NewGetSignalStrengthForm();

                    ShowForm(getSignalStrengthForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewGetSignalStrengthForm()
        {
            getSignalStrengthForm = new GetSignalStrengthForm(dlmsOper
            , curDevice as DeviceClass);

            SetForm(getSignalStrengthForm);
        }

        /// <summary>
        /// Reuse-or-build for the HAN restore window, code 271.
        /// </summary>
        private void ShowRestoreHANForm()
        {
            try
            {
                if (restoreHANForm != null && !restoreHANForm.IsDisposed)
                {
                    restoreHANForm.BringToFrontII();
                }
                else
                {
                    NewRestoreHANForm();

                    ShowForm(restoreHANForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewRestoreHANForm()
        {
            restoreHANForm = new RestoreHANForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(restoreHANForm);
        }

        /// <summary>
        /// Reuse-or-build for the HAN removal window, code 270.
        /// </summary>
        private void ShowRemoveHANForm()
        {
            try
            {
                if (removeHANForm != null && !removeHANForm.IsDisposed)
                {
                    removeHANForm.BringToFrontII();
                }
                else
                {
                    NewRemoveHANForm();

                    ShowForm(removeHANForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewRemoveHANForm()
        {
            removeHANForm = new RemoveHANForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(removeHANForm);
        }

        /// <summary>
        /// Reuse-or-build for the HAN backup window, code 269.
        /// </summary>
        private void ShowBackupHANForm()
        {
            try
            {
                if (backupHANForm != null && !backupHANForm.IsDisposed)
                {
                    backupHANForm.BringToFrontII();
                }
                else
                {
                    NewBackupHANForm();

                    ShowForm(backupHANForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewBackupHANForm()
        {
            backupHANForm = new BackupHANForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(backupHANForm);
        }

        /// <summary>
        /// Reuse-or-build for the HAN pairing authorisation window, code 268.
        /// </summary>
        private void ShowAuthorizePairDeviceWithHANForm()
        {
            try
            {
                if (authorizePairDeviceWithHANForm != null && !authorizePairDeviceWithHANForm.IsDisposed)
                {
                    authorizePairDeviceWithHANForm.BringToFrontII();
                }
                else
                {
                    NewAuthorizePairDeviceWithHANForm();

                    ShowForm(authorizePairDeviceWithHANForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewAuthorizePairDeviceWithHANForm()
        {
            authorizePairDeviceWithHANForm = new AuthorizePairDeviceWithHANForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(authorizePairDeviceWithHANForm);
        }

        /// <summary>
        /// Reuse-or-build for the active HAN window, code 267.
        /// </summary>
        private void ShowGetActiveHANForm()
        {
            try
            {
                if (getActiveHANForm != null && !getActiveHANForm.IsDisposed)
                {
                    getActiveHANForm.BringToFrontII();
                }
                else
                {
                    NewGetActiveHANForm();

                    ShowForm(getActiveHANForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewGetActiveHANForm()
        {
            getActiveHANForm = new GetActiveHANForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(getActiveHANForm);
        }

        /// <summary>
        /// Reuse-or-build for the change of tenancy window, code 266.
        /// </summary>
        private void ShowChangeOfTenancyForm()
        {
            try
            {
                if (changeOfTenancyForm != null && !changeOfTenancyForm.IsDisposed)
                {
                    changeOfTenancyForm.BringToFrontII();
                }
                else
                {
                    NewChangeOfTenancyForm();

                    ShowForm(changeOfTenancyForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewChangeOfTenancyForm()
        {
            changeOfTenancyForm = new ChangeOfTenancyForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(changeOfTenancyForm);
        }

        /// <summary>
        /// Reuse-or-build for the change of supplier window, code 265.
        /// </summary>
        private void ShowChangeOfSupplierForm()
        {
            try
            {
                if (changeOfSupplierForm != null && !changeOfSupplierForm.IsDisposed)
                {
                    changeOfSupplierForm.BringToFrontII();
                }
                else
                {
                    NewChangeOfSupplierForm();

                    ShowForm(changeOfSupplierForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewChangeOfSupplierForm()
        {
            changeOfSupplierForm = new ChangeOfSupplierForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(changeOfSupplierForm);
        }

        /// <summary>
        /// Reuse-or-build for the load profile window, code 264.
        /// </summary>
        private void ShowGetLoadProfileForm()
        {
            try
            {
                if (getLoadProfileForm != null && !getLoadProfileForm.IsDisposed)
                {
                    getLoadProfileForm.BringToFrontII();
                }
                else
                {
                    NewGetLoadProfileForm();

                    ShowForm(getLoadProfileForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewGetLoadProfileForm()
        {
            getLoadProfileForm = new GetLoadProfileForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(getLoadProfileForm);
        }

        /// <summary>
        /// Reuse-or-build for the current energy registers window, code 263.
        /// </summary>
        private void ShowGetCurrentEnergyRegistersForm()
        {
            try
            {
                if (getCurrentEnergyRegistersForm != null && !getCurrentEnergyRegistersForm.IsDisposed)
                {
                    getCurrentEnergyRegistersForm.BringToFrontII();
                }
                else
                {
                    NewGetCurrentEnergyRegistersForm();

                    ShowForm(getCurrentEnergyRegistersForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewGetCurrentEnergyRegistersForm()
        {
            getCurrentEnergyRegistersForm = new GetCurrentEnergyRegistersForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(getCurrentEnergyRegistersForm);
        }

        /// <summary>
        /// Reuse-or-build for the historical energy registers window, code 262.
        /// </summary>
        private void ShowGetHistoricalEnergyRegistersForm()
        {
            try
            {
                if (getHistoricalEnergyRegistersForm != null && !getHistoricalEnergyRegistersForm.IsDisposed)
                {
                    getHistoricalEnergyRegistersForm.BringToFrontII();
                }
                else
                {
                    NewGetHistoricalEnergyRegistersForm();

                    ShowForm(getHistoricalEnergyRegistersForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewGetHistoricalEnergyRegistersForm()
        {
            getHistoricalEnergyRegistersForm = new GetHistoricalEnergyRegistersForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(getHistoricalEnergyRegistersForm);
        }

        /// <summary>
        /// Reuse-or-build for the meter connect window, code 261.
        /// </summary>
        private void ShowConnectMeterForm()
        {
            try
            {
                if (connectMeterForm != null && !connectMeterForm.IsDisposed)
                {
                    connectMeterForm.BringToFrontII();
                }
                else
                {
                    NewConnectMeterForm();

                    ShowForm(connectMeterForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewConnectMeterForm()
        {
            connectMeterForm = new ConnectMeterForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(connectMeterForm);
        }

        /// <summary>
        /// Reuse-or-build for the event logs window, code 260.
        /// </summary>
        private void ShowGetEventLogsForm()
        {
            try
            {
                if (getEventLogsForm != null && !getEventLogsForm.IsDisposed)
                {
                    getEventLogsForm.BringToFrontII();
                }
                else
                {
                    NewGetEventLogsForm();

                    ShowForm(getEventLogsForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewGetEventLogsForm()
        {
            getEventLogsForm = new GetEventLogsForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(getEventLogsForm);
        }

        /// <summary>
        /// Reuse-or-build for the meter date and time check window, code 259.
        /// </summary>
        private void ShowCheckMeterDateTimeForm()
        {
            try
            {
                if (checkMeterDateTimeForm != null && !checkMeterDateTimeForm.IsDisposed)
                {
                    checkMeterDateTimeForm.BringToFrontII();
                }
                else
                {
                    // Calls the builder by its name as spelled, with the doubled final letter.
                    NewCheckMeterDateTimeFormm();

                    ShowForm(checkMeterDateTimeForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewCheckMeterDateTimeFormm()
        {
            checkMeterDateTimeForm = new CheckMeterDateTimeForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(checkMeterDateTimeForm);
        }

        /// <summary>
        /// Reuse-or-build for the meter date and time sync window, code 258.
        /// </summary>
        private void ShowSynMeterDateTimeForm()
        {
            try
            {
                if (synMeterDateTimeForm != null && !synMeterDateTimeForm.IsDisposed)
                {
                    synMeterDateTimeForm.BringToFrontII();
                }
                else
                {
                    NewSynMeterDateTimeForm();

                    ShowForm(synMeterDateTimeForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewSynMeterDateTimeForm()
        {
            synMeterDateTimeForm = new SynMeterDateTimeForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(synMeterDateTimeForm);
        }


        /// <summary>
        /// Reuse-or-build for the application association window, code 257.
        /// </summary>
        private void ShowConnEstabAppAssoForm()
        {
            try
            {
                if (connEstabAppAssoForm != null && !connEstabAppAssoForm.IsDisposed)
                {
                    connEstabAppAssoForm.BringToFrontII();
                }
                else
                {
                    NewConnEstabAppAssoForm();

                    ShowForm(connEstabAppAssoForm);
                }
            }
            catch (Exception ex)
            {

                Utils.LoggingService.Error(ex.Message);
            }
        }

        private void NewConnEstabAppAssoForm()
        {
            connEstabAppAssoForm = new ConnEstabAppAssoForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(connEstabAppAssoForm);
        }

        /// <summary>
        /// Reuse-or-build for the disconnect command window, code 256, the first code in the table.
        /// </summary>
        private void ShowDisconnectMeterCommandForm()
        {
            try
            {
                if (disconnectMeterCommandForm != null && !disconnectMeterCommandForm.IsDisposed)
                {
                    disconnectMeterCommandForm.BringToFrontII();
                }
                else
                {
                    NewDisconnectMeterCommandForm();

                    ShowForm(disconnectMeterCommandForm);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
            
        }

        private void NewDisconnectMeterCommandForm()
        {
            disconnectMeterCommandForm = new DisconnectMeterCommandForm(dlmsOper
                , curDevice as DeviceClass);

            SetForm(disconnectMeterCommandForm);
        }

        /// <summary>
        /// Every Show method in this class ends here when it builds a new window. A reused window
        /// is only brought forward and never passes through this method, so raising an older window
        /// does not redirect OnStateChange.
        /// </summary>
        protected override void ShowForm(BasicForm form)
        {
            // The base call runs first; a null or non-GGIForm window still reaches it and only
            // skips the delegate change below.
            base.ShowForm(form);
            // The delegate is replaced with the shown window's ConnectState. For example, after
            // the disconnect window and then the connect window are shown, state changes reach
            // only the connect window, even if the disconnect window is brought forward again. A
            // closed window stays the target until another GGIForm is shown.
            if (form != null && !form.IsDisposed && form is GGIForm)
                OnStateChange = new DLMSStateChange((form as GGIForm).ConnectState);
        }

        /// <summary>
        /// Relays a state change to whichever GGIForm ShowForm last bound; with no GGIForm shown
        /// yet, the call does nothing.
        /// </summary>
        public void ConnectState(StateType type)
        {
            // The null check covers the time before any GGIForm has been shown, when OnStateChange
            // is still unassigned.
            if (OnStateChange != null)
                OnStateChange(type);
        }

        /// <summary>
        /// Standard designer dispose: the component container is released only on an explicit
        /// dispose, then the base form disposes its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, no managed components are touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, whichever branch was taken above, so the base form's resources are
            // released in both cases.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Size = new System.Drawing.Size(179, 514);
            //
            // CGIContainForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(842, 586);
            this.Name = "CGIContainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contain Form";
            this.Load += new System.EventHandler(this.CGIContainForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
