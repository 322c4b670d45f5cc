/*
 * Maps each kind of meter object to the window that reads or edits it. Every class here overrides
 * ObjectCreate from FormFactory. Each one casts the incoming BaseClass to the concrete object type
 * its form expects and returns a newly built BasicForm bound to that object and the given
 * BLL.DLMSOperator. No factory holds fields, so nothing carries over between calls and each call
 * yields a separate form instance. The groups cover load profiles, extended and demand registers,
 * script tables, image transfer, single action schedules, a frame counter action and HDLC setup,
 * and some factories reuse one form class and differ only in the constructor flags they pass.
 */
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.Factory
{
    //ReadLoadProfileForm
    public class ReadLoadProfileFormFactory : FormFactory
    {
        /// <summary>
        /// The cast is a direct cast, not an as-cast. A baseclass of any type other than
        /// LoadProfileExtend throws InvalidCastException here, before any form is built. A null
        /// reference passes the cast and reaches the constructor as null. Every factory in this
        /// file follows the same pattern with its own target type.
        /// </summary>
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // The profile object goes first and the operator second. Several forms further down
            // take the operator first, so the argument order has to be matched to each constructor
            // when a factory is added or changed.
            return new OpalReadLoadProfileExForm((LoadProfileExtend)baseclass, dlmsoper);
        }
    }
    
    public class ReadLoadProfileFormNoAccessByTimeEntryFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This factory takes the same input and cast as ReadLoadProfileFormFactory above but
            // returns a different form class, so which of the two a caller holds decides which
            // window opens for the same LoadProfileExtend object.
            return new OpalReadLoadProfileEx_NoAccessByTimeEntryForm((LoadProfileExtend)baseclass, dlmsoper);
        }
    }

    //LoadProfileWithDescriptionFormFactory
    public class LoadProfileWithDescriptionFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // The operator comes first here, the reverse of the Read... factories. Every
            // WithDescription factory that builds a form named Opal...WithDesc...,
            // Camel...WithDesc... or Leo... passes arguments in this order.
            return new OpalLoadProfileWithDescForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class LoadProfileWithDescriptionVZFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the same pattern as the factory above. Only the form class changes, so the
            // object and operator needs are the same.
            return new OpalLoadProfileWithDescVZForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class LoadProfileWithDescriptionExImExcelFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the ExImExcel variant of the described load-profile form. It takes the
            // same arguments in the same order as the plain variant.
            return new OpalLoadProfileWithDescExImExcelForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class LoadProfileWithDescriptionExImExcelNoResetShowCaptureFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // The NoReset and ShowCapture distinction here lives in a separate form class, not in
            // constructor flags, unlike the Read...WithDescription factories further down.
            return new OpalLoadProfileWithDescExImExcelNoResetShowCaptureForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class LoadProfileWithDescriptionExImExcelNoResetNoCaptureFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is another fixed variant selected purely by class. Its construction is
            // identical to the two factories above it.
            return new OpalLoadProfileWithDescExImExcelNoResetNoCaptureForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class LoadProfileWithDescriptionVZExImExcelFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This combines the VZ and ExImExcel variants into one form class. The argument order
            // stays operator first.
            return new OpalLoadProfileWithDescVZExImExcelForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    
    public class CamelLoadProfileWithDescriptionExImExcelFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // None of the using directives at the top names a Camel namespace, so the Camel
            // qualifier is what makes this type resolve. Removing the qualifier would not compile
            // unless such a using directive were added.
            return new Camel.CamelLoadProfileWithDescExImExcelForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class CamelLoadProfileWithDescriptionVZExImExcelFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the VZ counterpart of the Camel ExImExcel factory above. It takes the same
            // cast and the same argument order.
            return new Camel.CamelLoadProfileWithDescVZExImExcelForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class OpalLoadProfileWithDescNoResetNoCaptureFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is a separate class for the NoReset and NoCapture combination. It parallels the
            // ReadLoadProfileWithDescriptionNoResetNoCapture factory below, which gets its variant
            // through flags instead.
            return new OpalLoadProfileWithDescNoResetNoCaptureForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class LeoLoadProfileWithDefaultNoResetNoCaptureFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the only factory in the file that returns the Leo form. It still expects a
            // LoadProfileExtend and puts the operator first.
            return new LeoLoadProfileWithDefaultNoResetNoCaptureForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class OpalLoadProfileWithDescNoResetShowCaptureFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the NoReset and ShowCapture class variant. Its construction matches its
            // neighbours.
            return new OpalLoadProfileWithDescNoResetShowCaptureForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class OpalLoadProfileWithDescShowResetNoCaptureFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the ShowReset and NoCapture class variant. It completes the three
            // Opal...WithDesc class variants built by the last three factories.
            return new OpalLoadProfileWithDescShowResetNoCaptureForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }

    public class ReadLoadProfileWithDescriptionFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This factory uses the two-argument constructor. The three factories below reach the
            // same form class through a four-argument overload that adds two booleans, and what
            // this overload does with them is left to the form.
            return new Opal.OpalReadLoadProfileWithDescForm((LoadProfileExtend)baseclass, dlmsoper);
        }
    }
    public class ReadLoadProfileWithDescriptionVZFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the VZ form, constructed object first and operator second like the other
            // Read... factories.
            return new Opal.OpalReadLoadProfileWithDescVZForm((LoadProfileExtend)baseclass, dlmsoper);
        }
    }
    public class ReadLoadProfileWithDescriptionNoResetNoCaptureFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This factory passes false, false. Its two neighbours pass false, true and true,
            // false, so the first flag follows the Reset part of the factory names and the second
            // follows the Capture part. No factory in this file passes true, true.
            return new Opal.OpalReadLoadProfileWithDescForm((LoadProfileExtend)baseclass, dlmsoper, false, false);
        }
    }
    public class ReadLoadProfileWithDescriptionNoResetShowCaptureFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This passes false, then true. It is the same form class as the previous factory,
            // differing only in the second flag.
            return new Opal.OpalReadLoadProfileWithDescForm((LoadProfileExtend)baseclass, dlmsoper, false, true);
        }
    }
    public class ReadLoadProfileWithDescriptionShowResetNoCaptureFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This passes true, then false. It is the same form class again, differing only in the
            // first flag.
            return new Opal.OpalReadLoadProfileWithDescForm((LoadProfileExtend)baseclass, dlmsoper, true, false);
        }
    }

    //LoadProfileWithDescriptionComboxFormFactory
    public class LoadProfileWithDescriptionComboxFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This form uses the operator-first order like the other Opal...WithDesc forms,
            // although it is reached from its own factory class.
            return new OpalLoadProfileWithDescComboxForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }

    //LoadProfileWithoutResetFormFactory
    public class LoadProfileWithoutResetFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This form takes the operator first. Its name begins with Read, yet it does not
            // follow the object-first order of the Opal Read forms, so the order has to be checked
            // against its constructor.
            return new ReadLoadProfileWithoutResetForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class LoadProfileWithoutResetWithDBFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the WithDB counterpart of the factory above. It uses the same cast and the
            // same operator-first order.
            return new ReadLoadProfileWithoutResetWithDBForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
    public class CamelReadLoadProfileNoResetNoCaptureWithDBFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This Camel form takes the object first. The Camel load-profile forms above take the
            // operator first, so the two orders are both present even within the Camel group.
            return new Camel.CamelReadLoadProfileNoResetNoCaptureWithDBForm((LoadProfileExtend)baseclass, dlmsoper);
        }
    }
    public class ReadLoadProfileWithDescriptionWithoutResetFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // The form built here is a Cetus class named without a Cetus qualifier, unlike the
            // Cetus image-transfer forms further down. Its constructor takes the object first.
            return new CetusReadLoadProfileWithoutResetForm((LoadProfileExtend)baseclass, dlmsoper);
        }
    }

    //LoadProfileWithCaptureFormFactory
    public class LoadProfileWithCaptureFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds LoadProfileWithCaptureForm with the object first and the operator
            // second.
            return new LoadProfileWithCaptureForm((LoadProfileExtend)baseclass, dlmsoper);
        }
    }

    //LoadProfileWithResetFormFactory
    public class LoadProfileWithResetFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This mirrors the capture factory above, using the same cast and argument order for
            // LoadProfileWithResetForm.
            return new LoadProfileWithResetForm((LoadProfileExtend)baseclass, dlmsoper);
        }
    }
    
    //ReadLoadProfileNoEntryFormFactory
    public class ReadLoadProfileNoEntryFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the NoEntry read form. It still requires a LoadProfileExtend input.
            return new OpalReadLoadProfileNoEntryForm((LoadProfileExtend)baseclass, dlmsoper);
        }
    }

    //ReadLoadProfileWithRangeDescriptorForm
    public class ReadLoadProfileWithRangeDescriptorFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the range-descriptor read form from a LoadProfileExtend, with the object
            // first.
            return new ReadLoadProfileWithRangeDescriptorForm((LoadProfileExtend)baseclass, dlmsoper);
        }
    }
    public class ReadLoadProfileWithRangeDescriptorForEventFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // Although this form is named for events, the input is still cast to
            // LoadProfileExtend. Any event object handed to this factory must therefore be that
            // type or a subclass, or the cast throws.
            return new ReadLoadProfileWithRangeDescriptorForEvent((LoadProfileExtend)baseclass, dlmsoper);
        }
    }

    //ExtendedRegisterListFormFactory
    public class ExtendedRegisterListFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the first of four factories that cast to ExtendedRegisterListClass. All four
            // pass the object first and the operator second and differ only in the form class they
            // build.
            return new ExtendedRegisterForm((ExtendedRegisterListClass)baseclass, dlmsoper);
        }
    }
    //ExtendedRegisterListExFormFactory
    public class ExtendedRegisterListExFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the Ex variant of the extended register form. It takes the same input type
            // and argument order.
            return new ExtendedRegisterExForm((ExtendedRegisterListClass)baseclass, dlmsoper);
        }
    }
    //ExtendedRegisterSetScalerUnitListFormFactory
    public class ExtendedRegisterSetScalerUnitListFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the scaler-unit setting variant. It takes the same input and order as
            // the other extended register factories.
            return new ExtendedRegisterSetScalerUnitForm((ExtendedRegisterListClass)baseclass, dlmsoper);
        }
    }
    //ExtendedRegisterSimpleListFormFactory
    public class ExtendedRegisterSimpleListFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the simple variant, which is the last of the four extended register
            // factories.
            return new ExtendedRegisterSimpleForm((ExtendedRegisterListClass)baseclass, dlmsoper);
        }
    }

    //DemandRegisterListFormFactory
    public class DemandRegisterListFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the first of nine factories that cast to DemandRegisterListClass. All nine
            // use object-first order, so a caller can switch between them without changing the
            // object it passes.
            return new DemandRegisterForm((DemandRegisterListClass)baseclass, dlmsoper);
        }
    }
    //DemandRegisterListPeriodFormFactory
    public class DemandRegisterListPeriodFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the period variant of the demand register form.
            return new DemandRegisterPeriodForm((DemandRegisterListClass)baseclass, dlmsoper);
        }
    }
    //DemandRegisterListSimpleFormFactory
    public class DemandRegisterListSimpleFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the simple variant of the demand register form.
            return new DemandRegisterSimpleForm((DemandRegisterListClass)baseclass, dlmsoper);
        }
    }
    //DemandRegisterListReadFormFactory
    public class DemandRegisterListReadFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the read variant of the demand register form.
            return new DemandRegisterReadForm((DemandRegisterListClass)baseclass, dlmsoper);
        }
    }
    //DemandRegisterReadDurationFormFactory
    public class DemandRegisterReadDurationFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the read-duration variant of the demand register form.
            return new DemandRegisterReadDurationForm((DemandRegisterListClass)baseclass, dlmsoper);
        }
    }
    //DemandRegisterReadDurationExFormFactory
    public class DemandRegisterReadDurationExFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the Ex variant of the read-duration form. It takes the same input as the
            // factory above.
            return new DemandRegisterReadDurationExForm((DemandRegisterListClass)baseclass, dlmsoper);
        }
    }

    public class DemandRegisterListZirconFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // Zircon, Deer and Tulip each get their own form class through a separate factory,
            // with the same cast and argument order as the other demand register factories.
            return new DemandRegisterZirconForm((DemandRegisterListClass)baseclass, dlmsoper);
        }
    }

    public class DemandRegisterListDeerFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the Deer demand register form. It takes the same construction as the
            // Zircon factory above.
            return new DemandRegisterDeerForm((DemandRegisterListClass)baseclass, dlmsoper);
        }
    }

    public class DemandRegisterListTulipFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the Tulip demand register form and is the last of the nine
            // DemandRegisterListClass factories.
            return new DemandRegisterTulipForm((DemandRegisterListClass)baseclass, dlmsoper);
        }
    }

    //ScriptTableFormFactory
    public class ScriptTableFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the first of four factories that cast to ScriptTableClass. All four put the
            // object first and the operator second.
            return new ScriptTableForm((ScriptTableClass)baseclass, dlmsoper);
        }
    }

    //CamelScriptTableFormFactory
    public class CamelScriptTableFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is qualified with Camel for the same reason as the Camel load-profile forms,
            // since no using directive covers that namespace.
            return new Camel.CamelScriptTableForm((ScriptTableClass)baseclass, dlmsoper);
        }
    }
    
    public class CamelCTScriptTableFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the CT variant of the Camel script table form. It takes the same input
            // and argument order.
            return new Camel.CamelCTScriptTableForm((ScriptTableClass)baseclass, dlmsoper);
        }
    }

    //ScriptTableExFormFactory
    public class ScriptTableExFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // The type is reached through ClassTemplate.Jade. The ClassTemplate using directive
            // imports only that namespace's own types, not its Jade child, so the partial
            // qualifier is needed here.
            return new ClassTemplate.Jade.ScriptTableExForm((ScriptTableClass)baseclass, dlmsoper);
        }
    }

    //ImageTransferFormFactory
    public class ImageTransferFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This passes true as the third argument.
            // ImageTransferFormNotSetImageTransferEnabledFactory builds the same form with false,
            // and that flag is the only difference between the two.
            return new ImageTransferForm((ImageTransferClass)baseclass, dlmsoper, true);
        }
    }

    //ImageTransferDetailFormFactory
    public class ImageTransferDetailFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // The detail form takes only the object and the operator and has no flag argument.
            return new ImageTransferDetailForm((ImageTransferClass)baseclass, dlmsoper);
        }
    }

    //ImageTransferFormNotSetImageTransferEnabledFactory
    public class ImageTransferFormNotSetImageTransferEnabledFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the same form class as ImageTransferFormFactory but with the third argument
            // set to false.
            return new ImageTransferForm((ImageTransferClass)baseclass, dlmsoper, false);
        }
    }

    //ImageTransferIdentPathActFormFactory
    public class ImageTransferIdentPathActFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is one of the image-transfer forms built without a flag argument.
            return new ImageTransfer_IdentPathActForm((ImageTransferClass)baseclass, dlmsoper);
        }
    }
    //ImageTransferRepeatFormFactory
    public class ImageTransferRepeatFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This form has a three-argument constructor, and this factory always passes true.
            return new ImageTransferRepeatForm((ImageTransferClass)baseclass, dlmsoper,true);
        }
    }
    //CetusImageTransferUnCheckIdFormFactory
    public class CetusImageTransferUnCheckIdFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This Cetus form is qualified because no using directive imports the Cetus namespace.
            // This factory always passes true as the third argument.
            return new Cetus.CetusImageTransferUnCheckIdForm((ImageTransferClass)baseclass, dlmsoper, true);
        }
    }

    //StepImageTransferFormFactory
    public class StepImageTransferFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This Cetus form takes just the object and the operator.
            return new Cetus.CetusStepImageTransferForm((ImageTransferClass)baseclass, dlmsoper);
        }
    }

    //ImageTransferUnCheckIdFormFactory
    public class ImageTransferUnCheckIdFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This passes true. The next factory builds the same ImageTransferUnCheckIdForm with
            // false, mirroring the ImageTransferForm pair above.
            return new ImageTransferUnCheckIdForm((ImageTransferClass)baseclass, dlmsoper, true);
        }
    }

    //ImageTransferUnCheckIdFormNotSetImageTransferEnabledFactory
    public class ImageTransferUnCheckIdFormNotSetImageTransferEnabledFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This passes false, which is the only difference from
            // ImageTransferUnCheckIdFormFactory.
            return new ImageTransferUnCheckIdForm((ImageTransferClass)baseclass, dlmsoper, false);
        }
    }


    //ImageTransferExFormFactory
    public class ImageTransferExFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This Jade form takes a third argument, and this factory always passes true.
            return new ClassTemplate.Jade.ImageTransferExForm((ImageTransferClass)baseclass, dlmsoper,true);
        }
    }

    //ImageTransferWithMethodFormFactory
    public class ImageTransferWithMethodFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // The type name in the call is spelled ImageTranferWithMethodForm, and it has to stay
            // spelled exactly that way to match the form class.
            return new ClassTemplate.Jade.ImageTranferWithMethodForm((ImageTransferClass)baseclass, dlmsoper);
        }
    }
    
    //SimpleImageTransferFormFactory
    public class SimpleImageTransferFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the simple image-transfer form with no flag argument.
            return new SimpleImageTransferForm((ImageTransferClass)baseclass, dlmsoper);
        }
    }

    //SimpleImageTransferUnCheckIdFormFactory
    public class SimpleImageTransferUnCheckIdFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the simple UnCheckId variant, which likewise takes only the object and
            // the operator.
            return new SimpleImageTransferUnCheckIdForm((ImageTransferClass)baseclass, dlmsoper);
        }
    }

    //SingleActionScheduleFormFactory
    public class SingleActionScheduleFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the first of five factories that cast to SingleActionSchedule. All five put
            // the operator first and the schedule second, the reverse of the image-transfer and
            // register factories.
            return new OpalSingleActionForm(dlmsoper, (SingleActionSchedule)baseclass);
        }
    }
    //OpalSingleActionFormExecTimeCmb
    public class OpalSingleActionFormExecTimeCmbFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the ExecTimeCmb variant, using the same cast and order as
            // SingleActionScheduleFormFactory.
            return new OpalSingleActionForm_ExecTimeCmb(dlmsoper, (SingleActionSchedule)baseclass);
        }
    }
    

    //SingleActionScheduleShowWeekFormFactory
    public class SingleActionScheduleShowWeekFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the ShowWeek variant, with the operator first.
            return new OpalSingleActionShowWeekForm(dlmsoper, (SingleActionSchedule)baseclass);
        }
    }

    //SingleActionScheduleFormWithHundredthsOfSecondsFormFactory
    public class SingleActionScheduleFormWithHundredthsOfSecondsFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the variant that handles hundredths of seconds. The input type and
            // argument order are unchanged.
            return new OpalSingleActionFormWithHundredthsOfSeconds(dlmsoper, (SingleActionSchedule)baseclass);
        }
    }

    //MBusSingleActionScheduleFormFactory
    public class MBusSingleActionScheduleFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the MBus single-action form. It is the last SingleActionSchedule factory
            // and also puts the operator first.
            return new MBusSingleActionForm(dlmsoper, (SingleActionSchedule)baseclass);
        }
    }

    //ActionFrameCounterFormFactory
    public class ActionFrameCounterFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the only factory in the file that casts to ActionFrameCounterClass. The
            // operator comes first.
            return new ActionFrameCounterForm(dlmsoper, (ActionFrameCounterClass)baseclass);
        }
    }

    public class IecHdlcSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This is the first of two factories that cast to IecHdlcSetupClass, and they are the
            // last two factories in the file. Both put the object first.
            return new OpalIecHdlcSetupForm((IecHdlcSetupClass)baseclass, dlmsoper);
        }
    }

    public class IecHdlcSetupDeviceAddressShowSetFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // This builds the DeviceAddressShowSet variant of the HDLC setup form. It takes the
            // same input type and order as the factory above.
            return new OpalIecHdlcSetup_DeviceAddressShowSetForm((IecHdlcSetupClass)baseclass, dlmsoper);
        }
    }
}
