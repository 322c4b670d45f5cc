using SmartSet.Common.Forms;
using SmartSet.Forms.Cetus;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.ClassTemplate.Jade;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Factory
{
    // The form factories that ImportFunctionClass's form list names: each builds its form on the
    // object the class factory of the same function made, and on the operator.
    public class AssocationLNWithMethodNormalFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new AssocationLNWithMethodNormalForm(dlmsoper, (AssociationLNClass)baseclass);
        }
    }

    public class AssociationLNFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new AssociationLNForm(dlmsoper, (AssociationLNClass)baseclass);
        }
    }

    public class AutoAnswerFormP7WFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new AutoAnswerFormP7W((AutoAnswerClass)baseclass, dlmsoper);
        }
    }

    public class CepehusGPRSModemSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new CepehusGPRSModemSetupForm((GPRSModernSetupClass)baseclass, dlmsoper);
        }
    }

    public class CepehusSecuritySetupMethod12UnCheckFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new CepehusSecuritySetupMethod1_2UnCheckForm((SecuritySetupClass)baseclass, dlmsoper);
        }
    }

    public class ChangeHlsKeyFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new ChangeHlsKeyForm(dlmsoper, (AssociationLNClass)baseclass);
        }
    }

    public class CompactDataFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new CompactDataForm(dlmsoper, (CompactDataClass)baseclass);
        }
    }

    public class DebtFunctionalParametersFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new DebtFunctionalParametersForm((DebtFunctionalParametersClass)baseclass, dlmsoper);
        }
    }

    public class DeerPPPSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new DeerPPPSetupForm((PPPSetupClass)baseclass, dlmsoper);
        }
    }

    public class DisconnectControlFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new OpalDisconnectControlForm(dlmsoper, (DisconnectClass)baseclass);
        }
    }

    public class DisconnectControlFormOfConnectFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new OpalDisconnectControl_ConnectForm(dlmsoper, (DisconnectClass)baseclass);
        }
    }

    public class DisconnectControlFormOfDisconnectFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new OpalDisconnectControl_DisconnectForm(dlmsoper, (DisconnectClass)baseclass);
        }
    }

    public class DisconnectControlNoReadBeforeExcuteFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new OpalDisconnectControl_NoReadBeforeExcuteForm(dlmsoper, (DisconnectClass)baseclass);
        }
    }

    public class DisplayControlExFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new DisplayControlExForm((ConfigListClass)baseclass, dlmsoper);
        }
    }

    public class GPRSModemSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new GPRSModemSetupForm((GPRSModernSetupClass)baseclass, dlmsoper);
        }
    }

    public class GPRSSingleActionFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new GPRSSingleActionForm(dlmsoper, (SingleActionSchedule)baseclass);
        }
    }

    public class HolidayActiveFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new HolidayActiveForm(dlmsoper, (Holiday)baseclass);
        }
    }

    public class HolidayWithActivateTimeFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new HolidayWithActivateTimeForm(dlmsoper, (Holiday)baseclass);
        }
    }

    public class IECLocalPortSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new IECLocalPortSetupForm(dlmsoper, (IECLocalPortSetupClass)baseclass);
        }
    }

    public class IPv6SetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new IPv6SetupForm((IPv6SetupClass)baseclass, dlmsoper);
        }
    }

    public class IecHdlcSetupShowAllSetFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new IecHdlcSetup_ShowAllSetForm((IecHdlcSetupClass)baseclass, dlmsoper);
        }
    }

    public class IvyCurrentReversalL1ConnectControlFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new IvyCurrentReversalL1ConnectControlForm((DataItem)baseclass, dlmsoper);
        }
    }

    public class IvyTamper06ConnectControlFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new IvyTamper06ConnectControlForm((DataItem)baseclass, dlmsoper);
        }
    }

    public class IvyTamper10ConnectControlFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new IvyTamper10ConnectControlForm((DataItem)baseclass, dlmsoper);
        }
    }

    public class LTEConnectionRejectionFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new LTEConnectionRejectionForm(dlmsoper, (LTEConnectionRejectionClass)baseclass);
        }
    }

    public class LTEmonitoring11FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new LTEmonitoring11Form(dlmsoper, (LTEmonitoring11Class)baseclass);
        }
    }

    public class LTEmonitoringFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new LTEmonitoringForm(dlmsoper, (LTEmonitoringClass)baseclass);
        }
    }

    public class MacAddressSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new MacAddressSetupForm(dlmsoper, (MacAddressSetupClass)baseclass);
        }
    }

    public class MessageHandleFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new MessageHandleForm((MessageHandleClass)baseclass, dlmsoper);
        }
    }

    public class PPPSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PPPSetupForm((PPPSetupClass)baseclass, dlmsoper);
        }
    }

    public class PPPSetupFormPAPFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PPPSetupForm((PPPSetupClass)baseclass, dlmsoper, true, false);
        }
    }

    public class PPPSetupFormCHAPFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PPPSetupForm((PPPSetupClass)baseclass, dlmsoper, false, true);
        }
    }

    public class PaymentConfigWithTimeFormatFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PaymentConfigWithTimeFormatForm((PaymentConfigClass)baseclass, dlmsoper);
        }
    }

    public class PushSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PushSetupForm(dlmsoper, (PushSetupClass)baseclass);
        }
    }

    public class PushSetupV2FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PushSetupV2Form(dlmsoper, (PushSetupV2Class)baseclass);
        }
    }

    public class ReadCamelSelectItemFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new ReadCamelSelectItemForm((CommonListClass)baseclass, dlmsoper);
        }
    }

    public class SecuritySetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SecuritySetupMethod1_2Form((SecuritySetupClass)baseclass, dlmsoper);
        }
    }

    public class SecuritySetupSecurityPolicyFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SecuritySetupMethod1_2Form((SecuritySetupClass)baseclass, dlmsoper);
        }
    }

    public class SecuritySetupMethodFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SecuritySetupMethod1_2Form((SecuritySetupClass)baseclass, dlmsoper);
        }
    }

    public class SecuritySetupMethod12FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SecuritySetupMethod1_2Form((SecuritySetupClass)baseclass, dlmsoper);
        }
    }

    public class SecuritySetupMethodUnCheckFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new CepehusSecuritySetupMethod1_2UnCheckForm((SecuritySetupClass)baseclass, dlmsoper);
        }
    }

    public class SecuritySetupMethod12UnCheckFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new CepehusSecuritySetupMethod1_2UnCheckForm((SecuritySetupClass)baseclass, dlmsoper);
        }
    }

    public class DisplayControlFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new DisplayControlForm((ConfigListClass)baseclass, dlmsoper);
        }
    }

    public class AutoAnswerFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new AutoAnswerForm((AutoAnswerClass)baseclass, dlmsoper);
        }
    }

    public class IPv4SetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new IPv4SetupForm((IPv4SetupClass)baseclass, dlmsoper);
        }
    }

    public class IPv4SetupForCommGeneralArrayFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new IPv4SetupForm((IPv4SetupClass)baseclass, dlmsoper);
        }
    }

    public class PaymentConfigFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PaymentConfigForm((PaymentConfigClass)baseclass, dlmsoper);
        }
    }

    public class TcpUdpSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new TcpUdpSetupForm(dlmsoper, (TcpUdpSetupClass)baseclass);
        }
    }

    public class ReadCommonListFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new ReadCommonListWithUnitForm((CommonListClass)baseclass, dlmsoper);
        }
    }

    public class ReadCommonListWithUnitFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new ReadCommonListWithUnitForm((CommonListClass)baseclass, dlmsoper);
        }
    }

    public class ReadCommonListWithUnitExFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new ReadCommonListWithUnitForm((CommonListClass)baseclass, dlmsoper);
        }
    }

    public class ReadCommonListWithUnitExFormByCircleFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new ReadCommonListWithUnitForm((CommonListClass)baseclass, dlmsoper);
        }
    }

    public class ReadCamelSelectItemFormSpecialFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new ReadCamelSelectItemForm((CommonListClass)baseclass, dlmsoper);
        }
    }

    public class MessageHandlerFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new MessageHandleForm((MessageHandleClass)baseclass, dlmsoper);
        }
    }

    public class FundsFunctionalTablesFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new FundsFunctionalTables254Form((FundsFunctionalTableClass)baseclass, dlmsoper);
        }
    }

    public class HolidayExFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new HolidayForm(dlmsoper, (Holiday)baseclass, true);
        }
    }

    public class AssociationLNFormWithMethodFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Dcu.AssocationLNWithMethodForm(dlmsoper, (AssociationLNClass)baseclass);
        }
    }

    public class ContractFunctionalParametersFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new ContractFunctionalParametersForm((ContractFunctionalParametersClass)baseclass, dlmsoper);
        }
    }

    public class MBusClientSMR5DetailIVFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new MBusClientSMR5Form((MBusClientSetupClass)baseclass, dlmsoper);
        }
    }

    public class IvyGroupedConnectControlFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new IvyGroupedConnectControlForm((DataItem)baseclass, dlmsoper);
        }
    }

    public class CL_432SetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PrimePlcCl432SetupForm(dlmsoper, (PrimePlcCl432SetupClass)baseclass);
        }
    }

    public class PrimePlcPhysicalLayerCountersFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PrimePlcPhysicalLayerCountersForm(dlmsoper, (PrimePlcPhysicalLayerCountersClass)baseclass);
        }
    }

    public class PrimePlcMacSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PrimePlcMacSetupForm(dlmsoper, (PrimePlcMacSetupClass)baseclass);
        }
    }

    public class PrimePlcMacFunctionalParametersFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PrimePlcMacFunctionalParametersForm(dlmsoper, (PrimePlcMacFunctionalParametersClass)baseclass);
        }
    }

    public class PrimePlcMacCountersFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PrimePlcMacCountersForm(dlmsoper, (PrimePlcMacCountersClass)baseclass);
        }
    }

    public class PrimePlcMacNetworkAdministrationDataFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PrimePlcMacNetworkAdministrationDataForm(dlmsoper, (PrimePlcMacNetworkAdministrationDataClass)baseclass);
        }
    }

    public class PrimePlcApplicationIdentificationFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new PrimePlcApplicationIdentificationForm(dlmsoper, (PrimePlcApplicationIdentificationClass)baseclass);
        }
    }

    public class SMTPSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SMTPSetupForm(dlmsoper, (SMTPSetupClass)baseclass);
        }
    }

    public class MBusDiagnosticFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new MBusDiagnosticForm(dlmsoper, (MBusDiagnosticClass)baseclass);
        }
    }

    public class MBusMasterPortSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new MBusMasterPortSetupForm(dlmsoper, (MBusMasterPortSetupClass)baseclass);
        }
    }

    public class MixedTariffFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new MixedTariffForm(dlmsoper, (DataClass)baseclass);
        }
    }
}
