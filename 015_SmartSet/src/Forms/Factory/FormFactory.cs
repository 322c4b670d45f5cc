/*
 * Maps each configurable meter object to the dialog that edits it. Each FormFactory subclass here
 * overrides ObjectCreate. Most of them cast the incoming BaseClass to the model type their form
 * expects and construct that form with the shared DLMSOperator. The caller picks the factory and
 * passes in an already-built model, so the explicit cast is the only check that the pairing is
 * right: a model of another type throws InvalidCastException, and a null model passes through the
 * cast as null. Several factories ignore the model and build their form from the operator alone.
 * One ClassFactory subclass works the other way round, turning an XML descriptor into a
 * LocalAuthProtClass model.
 */
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Dcu;
using SmartSet.Forms.Commands;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using SmartSet.Forms.Configure.Amber;
using SmartSet.Forms.Camel;
using SmartSet.Forms.ClassTemplate.Jade;
using SmartSet.Forms.FID2;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Builds SecuritySetupKeyAgreementForm with true as the third argument. The NoBKey factory
    /// below builds the same form from the same SecuritySetupClass model with false, so the only
    /// difference between the two factories is that flag.
    /// </summary>
    public class SecuritySetupKeyAgreementFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.SecuritySetupKeyAgreementForm((SmartSet.Forms.ClassTemplate.SecuritySetupClass)baseclass, dlmsoper,true);
        }

    }

    public class SecuritySetupKeyAgreementFormNoBKeyFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.SecuritySetupKeyAgreementForm((SmartSet.Forms.ClassTemplate.SecuritySetupClass)baseclass, dlmsoper, false);
        }
    }

    /// <summary>
    /// The key transfer, Method45678 and certificates factories below also cast to
    /// SecuritySetupClass. One model type can therefore back any of these dialogs, and the factory
    /// the caller selects alone decides which form is opened.
    /// </summary>
    public class SecuritySetupKeyTransferFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.SecuritySetupKeyTransferForm((SmartSet.Forms.ClassTemplate.SecuritySetupClass)baseclass, dlmsoper);
        }
    }

    public class SecuritySetup_Method45678FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.SecuritySetup_Method45678Form((SmartSet.Forms.ClassTemplate.SecuritySetupClass)baseclass, dlmsoper);
        }
    }

    public class SecuritySetupCertificatesFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.SecuritySetupCertificatesForm((SmartSet.Forms.ClassTemplate.SecuritySetupClass)baseclass, dlmsoper);
        }
    }

    /// <summary>
    /// The Jade form takes the operator first and the model second, the reverse of the security
    /// setup factories above. The model must be a RegisterMonitorClass from the Configure
    /// namespace.
    /// </summary>
    public class RegisterMonitorFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.Jade.JadeRegisterMonitorForm(dlmsoper, (SmartSet.Forms.Configure.RegisterMonitorClass)baseclass);
        }
    }

    /// <summary>
    /// The ZigBee factories come in pairs. The Dlms variant casts to the _dlms model class and
    /// builds the _dlms form, and the plain variant uses the model and form without that suffix.
    /// Handing a model of one kind to the factory of the other fails at the cast.
    /// </summary>
    public class ZigBeeSASFragmentationFormDlmsFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASFragmentationForm_dlms((SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASFragmentationClass_dlms)baseclass, dlmsoper);
        }
    }

    public class ZigBeeSASFragmentationFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASFragmentationForm((SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASFragmentationClass)baseclass, dlmsoper);
        }
    }

    public class ZigBeeTunnelSetupFormDlmsFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeTunnelSetupForm_dlms((SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeTunnelSetupClass_dlms)baseclass, dlmsoper);
        }
    }

    public class ZigBeeTunnelSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeTunnelSetupForm((SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeTunnelSetupClass)baseclass, dlmsoper);
        }
    }

    public class ZigBeeSASJoinFormDlmsFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASJoinForm_dlms((SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASJoinClass_dlms)baseclass, dlmsoper);
        }
    }

    public class ZigBeeSASJoinFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASJoinForm((SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASJoinClass)baseclass, dlmsoper);
        }
    }

    /// <summary>
    /// Network control has only a _dlms pairing here, and SETC control below has only a plain one.
    /// Each factory's cast accepts just the model type written in it.
    /// </summary>
    public class ZigBeeNetworkControlFormDlmsFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeNerworkControlForm_dlms((SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeNetworkControlClass_dlms)baseclass, dlmsoper);
        }
    }

    public class ZigBeeSETCControlFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSETCControlForm((SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSETCControlClass)baseclass, dlmsoper);
        }
    }

    public class ZigBeeSASStartupFormDlmsFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASStartupForm_dlms((SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASStartupClass_dlms)baseclass, dlmsoper);
        }
    }
    public class ZigBeeSASStartupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASStartupForm((SmartSet.Forms.ClassTemplate.ZigBee.ZigBeeSASStartupClass)baseclass, dlmsoper);
        }
    }
    
    /// <summary>
    /// ExtendedDataClass is also the model for the price matrix, tariff label, tariff info and
    /// consumer message factories further down. Each of those builds a different form from the same
    /// model type, passing the model before the operator.
    /// </summary>
    public class ExtendedDataFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ExtendedDataForm((SmartSet.Forms.ClassTemplate.ExtendedDataClass)baseclass,dlmsoper);
        }
    }
    public class RegisterActivationFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.RegisterActivationForm((SmartSet.Forms.ClassTemplate.RegisterActivationClass)baseclass, dlmsoper);
        }
    }
    /// <summary>
    /// Builds GPRSCoordindatesForm over a generic DataListClass. The cast therefore checks only
    /// that the model is a DataListClass, not which object it describes.
    /// </summary>
    public class GPSCoordindatesFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.GPRSCoordindatesForm((SmartSet.Forms.ClassTemplate.DataListClass)baseclass, dlmsoper);
        }
    }
    /// <summary>
    /// The new meter key table factory and the two PHY randomisation factories below all cast to a
    /// plain DataClass and put the operator first in the constructor call.
    /// </summary>
    public class NewMeterKeyTableFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Dcu.DcuNewMeterKeyTable(dlmsoper, (SmartSet.Forms.ClassTemplate.DataClass)baseclass);
        }
    }
    public class PHYRandomisationFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.Amber.PHYRandomisationForm(dlmsoper, (SmartSet.Forms.ClassTemplate.DataClass)baseclass);
        }
    }
    /// <summary>
    /// Differs from the factory above only in the form class it creates. Both cast the model to
    /// DataClass.
    /// </summary>
    public class PHYRandomisationSMR5FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.Amber.PHYRandomisationSMR5Form(dlmsoper, (SmartSet.Forms.ClassTemplate.DataClass)baseclass);
        }
    }
    /// <summary>
    /// Ignores both arguments and builds CGIOperatorSelectionForm with no parameters. A form opened
    /// this way receives neither the operator nor a model.
    /// </summary>
    public class OperatorSelectionFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.CGI.CGIOperatorSelectionForm();
        }
    }
    /// <summary>
    /// Amber casts to AmberStatusWordClass from the Read namespace. The Norma and Camel factories
    /// below both cast to NormaStatusWordClass, so one NormaStatusWordClass model can open either
    /// of those two forms.
    /// </summary>
    public class AmberStatusClassFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Read.AmberStatusWordForm(dlmsoper,
                (SmartSet.Forms.Read.AmberStatusWordClass)baseclass);
        }
    }
    public class NormaStatusClassFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.NormaStatusWordForm(dlmsoper,
                (SmartSet.Forms.Read.NormaStatusWordClass)baseclass);
        }
    }

    public class CamelStatusWordFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new CamelStatusWordForm(dlmsoper,
                (SmartSet.Forms.Read.NormaStatusWordClass)baseclass);
        }
    }
    /// <summary>
    /// The operator comes first and the model second, as in the status word factories. The tariff
    /// model is cast to LionSmsTariffClass.
    /// </summary>
    public class LionSmsTariffFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.LionSmsTariffForm(dlmsoper,
                (LionSmsTariffClass)baseclass);
        }
    }

    /// <summary>
    /// Casts to Cetus05LREventObjectClass and builds the matching form from the ClassTemplate
    /// namespace, operator first.
    /// </summary>
    public class Cetus05LREventObjectFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.Cetus05LREventObjectForm(dlmsoper,
                (Cetus05LREventObjectClass)baseclass);
        }
    }

    /// <summary>
    /// The G3 SNR and voltage/current/PF angle factories both build forms from the
    /// SmartSet.Forms.IVY namespace. Each casts to its own IVY model class.
    /// </summary>
    public class G3SnrFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.IVY.G3SnrForm(dlmsoper,
                (IVY.G3SnrClass)baseclass);
        }
    }

    public class VolCurPFAngleFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.IVY.VolCurPFAngleForm(dlmsoper,
                (IVY.VolCurPFAngleClass)baseclass);
        }
    }
    /// <summary>
    /// Demand management periods and the event log filter below share DataListClass as their model.
    /// Both pass the model before the operator, so a DataListClass meant for one of them also
    /// passes the other's cast.
    /// </summary>
    public class DemandManagementPeriodDefinitionFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.DemandManagementPeriodDefinitionForm((DataListClass)baseclass, dlmsoper);
        }
    }

    public class EventLogFilterFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new EventLogFilterForm((DataListClass)baseclass, dlmsoper);
        }
    }
    /// <summary>
    /// The detail, Deer RS232 and FID2 factories all cast to EventLogFilterDetailClass and pass the
    /// operator first. Only the form they build differs, so the factory choice alone decides which
    /// form a given model opens in.
    /// </summary>
    public class EventLogFilterDetailFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new EventLogFilterDetailForm(dlmsoper,((EventLogFilterDetailClass)baseclass));
        }
    }
    public class EventLogFilterDetailDeerRS232FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new EventLogFilterDetailDeerRS232Form(dlmsoper, ((EventLogFilterDetailClass)baseclass));
        }
    }
    
    /// <summary>
    /// LimiterForm takes LimiterClass. The Zircon factory below instead casts to LimiterClass1 and
    /// builds ZirconThresholdForm.
    /// </summary>
    public class LimiterFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new LimiterForm(dlmsoper, ((LimiterClass)baseclass));
        }
    }
    public class ZirconLimiterFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new ZirconThresholdForm(dlmsoper, ((LimiterClass1)baseclass));
        }
    }

    public class EventLogFilterDetailFID2FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new EventLogFilterDetailFID2Form(dlmsoper, ((EventLogFilterDetailClass)baseclass));
        }
    }
    
    /// <summary>
    /// The plain and Ex price matrix factories both accept ExtendedDataClass. They differ only in
    /// the form they create: PriceMatrixforEnergyForm or PriceMatrixExForm.
    /// </summary>
    public class PriceMatrixforEnergyFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new PriceMatrixforEnergyForm((ExtendedDataClass)baseclass, dlmsoper);
        }
    }

    public class PriceMatrixforEnergyExFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new PriceMatrixExForm((ExtendedDataClass)baseclass, dlmsoper);
        }
    }
    /// <summary>
    /// The tariff rate label and tariff info factories follow the same pattern: the
    /// ExtendedDataClass model comes first, then the operator.
    /// </summary>
    public class TariffRateLabelforEnergyFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new TariffRateLabelforEnergyForm((ExtendedDataClass)baseclass, dlmsoper);

        }
    }

    public class TariffInfoForEnergyFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new TariffInfoForEnergyForm((ExtendedDataClass)baseclass, dlmsoper);

        }
    }

    /// <summary>
    /// Casts to ModemConfiguratioClass, spelled exactly as the cast requires, and passes the model
    /// before the operator.
    /// </summary>
    public class ModemConfigurationFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new ModemConfigurationForm((ModemConfiguratioClass)baseclass, dlmsoper);

        }
    }

    /// <summary>
    /// AutoConnectClass backs three forms here: the standard one, the Ruby03 one and the Camel DCU
    /// one. The factory the caller selects alone decides which of them appears for the same model.
    /// </summary>
    public class AutoConnectFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new AutoConnectForm((AutoConnectClass)baseclass, dlmsoper);

        }
    }
    public class AutoConnectRuby03FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new AutoConnectRuby03Form((AutoConnectClass)baseclass, dlmsoper);

        }
    }
    public class CamelAutoConnectDCUFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new CamelAutoConnectDCUForm((AutoConnectClass)baseclass, dlmsoper);

        }
    }

    /// <summary>
    /// The consumer message form is another ExtendedDataClass consumer, with the model passed
    /// first.
    /// </summary>
    public class ConsumerMessageTextFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new ConsumerMessageTextForm((ExtendedDataClass)baseclass, dlmsoper);

        }
    }

    /// <summary>
    /// This factory builds CoTSObjectExForm, and CoTSObjectFormExFactory further down builds
    /// CoTSObjectForm. Both cast to CoTSClass, so go by the form class rather than the factory name
    /// when changing either one.
    /// </summary>
    public class CoTSObjectFormFactory : FormFactory
    {
        /// <summary>
        /// The qualified BLL.DLMSOperator is the same type the other overrides write as
        /// DLMSOperator, because an override must match the base signature.
        /// </summary>
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new CoTSObjectExForm(dlmsoper, (CoTSClass)baseclass);

        }
    }

    /// <summary>
    /// Both Dophin display factories cast to MeterClass itself rather than to an object-specific
    /// model. Both pass the operator first.
    /// </summary>
    public class DophinDisplayFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new DophinDisplayForm(dlmsoper, (MeterClass)baseclass);

        }
    }

    public class DophinTallenorDisplayFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new DophinTallenorDisplayForm(dlmsoper, (MeterClass)baseclass);
        }
    }

    public class CoTSObjectFormExFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new CoTSObjectForm(dlmsoper, (CoTSClass)baseclass);

        }
    }
    
    /// <summary>
    /// Discards the model and builds DirectPduForm from the operator alone.
    /// DirectPduMultiFormFactory further down constructs the same form in the same way.
    /// </summary>
    public class DirectPduFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new DirectPduForm(dlmsoper);
        }
    }

    public class LionSmsStepTariffFormFactory : FormFactory
    {
        /// <summary>
        /// 产生多边（步进）费率窗体
        /// </summary>
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            // Only the operator is passed here. The LionSmsStepTariffFormNormal factory below also
            // passes a LionSmsStepTariffClass model.
            return new LionSmsStepTariffForm(dlmsoper);
        }
    }

    

    /// <summary>
    /// Parses instead of casting. It takes the XML descriptor text and the owning meter and returns
    /// a new BaseClass model, the reverse role of the form factories around it.
    /// </summary>
    public class LocalAuthProtClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // These four locals only seed the ref arguments; Global.ParseXml overwrites whichever
            // parts the XML supplies, so a field the XML omits reaches LocalAuthProtClass as an
            // empty string, 0 or RegisterType.Undefined.
            string str = "";
            ushort index = 0;
            byte att = 0;
            RegisterType rt = RegisterType.Undefined;

            // Global.ParseXml fills the four values by reference. They are then handed, in the
            // same order, to the LocalAuthProtClass constructor after the meter.
            Global.ParseXml(xmlValue, ref str, ref index, ref att, ref rt);

            // A new model is built on every call, and the factory keeps no state between calls.
            return new LocalAuthProtClass(meterclass, str, index, att, rt);
        }
    }

    /// <summary>
    /// Casts to UnbalanceLoadDetectionClass and passes the model before the operator.
    /// </summary>
    public class UnbalanceLoadDetectionFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new UnbalanceLoadDetectionForm((UnbalanceLoadDetectionClass)baseclass,dlmsoper);

        }
    }

    /// <summary>
    /// The normal step tariff form gets the operator first and then the model, cast to
    /// LionSmsStepTariffClass.
    /// </summary>
    public class LionSmsStepTariffFormNormalFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new LionSmsStepTariffFormNormal(dlmsoper,(LionSmsStepTariffClass)baseclass);
        }
    }

    /// <summary>
    /// The operator comes first, then the model cast to Octopus03TimeRangeTariffClass.
    /// </summary>
    public class Octopus03TimeRangeTariffFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new Octopus03TimeRangeTariffForm(dlmsoper,(Octopus03TimeRangeTariffClass)baseclass);
        }
    }

    /// <summary>
    /// Ignores the model, so the Rose batch form receives only the operator.
    /// </summary>
    public class RoseBatchSetByXmlFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.RoseBatchSetByXmlForm(dlmsoper);
        }
    }

    public class DirectPduMultiFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new DirectPduForm(dlmsoper);
        }
    }

    /// <summary>
    /// Like the Rose batch factory, builds its form from the operator alone without casting the
    /// model.
    /// </summary>
    public class AbeleTariffFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.AbeleTariffForm(dlmsoper);
        }
    }

    /// <summary>
    /// Ignores the model and passes the fixed integer 2 as the form's second constructor argument.
    /// </summary>
    public class AmberParamterConfigOtherFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.AmberParamterConfig(dlmsoper, 2);
        }
    }

    
    

    /// <summary>
    /// Builds GprsParamExForm from the operator alone, with no model cast.
    /// </summary>
    public class GprsParamExFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.GPRSModule.GprsParamExForm(dlmsoper);
        }
    }

    
    /// <summary>
    /// Casts to ScheduleClass and passes the model before the operator, unlike the operator-first
    /// factories that follow.
    /// </summary>
    public class ScheduleFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new ScheduleForm((ScheduleClass)baseclass, dlmsoper);
        }
    }

    /// <summary>
    /// The SAP assignment, Norma GPRS, Rose limiter period and Tiger service charge factories all
    /// pass the operator first and their own model second.
    /// </summary>
    public class SAPAssignmentFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.SAPAssignmentForm(dlmsoper, (SAPAssignmentClass)baseclass);
        }
    }

    public class NormaGprsConfigurationObjectFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new NormaGprsConfigurationObjectForm(dlmsoper,((NormaGprsConfigurationObjectClass)baseclass));
        }
    }

    public class RoseLimiterPeriodFormFactory : FormFactory
    { 
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new RoseLimiterPeriodForm(dlmsoper,(RoseLimiterPeriodClass)baseclass);
        }
    }

    public class TigerResidentialServiceChargeFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new TigerResidentialServiceChargeForm(dlmsoper, (TigerResidentialServiceChargeClass)baseclass);
        }
    }
    /// <summary>
    /// The Deer array and Class1 array factories use the same operator-then-model order, each with
    /// its own model type.
    /// </summary>
    public class DeerArrayClass1FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new DeerArrayClass1Form(dlmsoper, (DeerArrayClass1Class)baseclass);
        }
    }

    public class Class1_ArrayOfSimpleDataFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new Class1_ArrayOfSimpleDataForm(dlmsoper, (Class1_ArrayOfSimpleDataClass)baseclass);
        }
    }

    /// <summary>
    /// Casts to IvyGprsInfoClass. A model of any other type throws at this cast before the form is
    /// constructed.
    /// </summary>
    public class IvyGprsInfoFormFactory: FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new IvyGprsInfoForm(dlmsoper, (IvyGprsInfoClass)baseclass);
        }
    }
}
