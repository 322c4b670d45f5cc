/*
 * Subclasses of FormFactory that each override ObjectCreate to build one specific BasicForm for a
 * DLMS data object, so a caller holding only a FormFactory can open the right form without knowing
 * its concrete type. Most overrides cast the incoming BaseClass to the type their form expects and
 * hand it to the form's constructor together with the DLMSOperator. The two status-word factories
 * also retitle the first tab and set the form's position before returning it. Argument order
 * differs between constructors: the G3 forms take the data object first, while the struct, array,
 * port and WiSUN forms take the operator first.
 */
using SmartSet.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Camel;
using SmartSet.Forms.Cetus;
using SmartSet.Forms.Read;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Dcu;


namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Builds the form from the operator alone; the data object is ignored, so any value, null
    /// included, gives the same form.
    /// </summary>
    public class CetusPlcG3PskKekSetFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new CetusPlcG3PskKekSetForm(dlmsoper);
        }
    }

    public class G3PlcMacCountersFromFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            // The explicit cast throws InvalidCastException if the caller passes a data object of
            // another type, while a null reference passes through the cast and reaches the form
            // constructor unchanged.
            return new G3PlcMacLayerCountersForm((G3PlcMacLayerCounters)baseclass, dlmsoper);
        }
    }

    public class G3PlcMacSetupFromFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new G3PlcMacSetupForm((G3PlcMacSetupClass)baseclass, dlmsoper);
        }
    }

    public class G3Plc6LoWPANAdaptationLayerSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
       {
           return new G3Plc6LoWPANAdaptationLayerSetupForm((G3Plc6LoWPANAdaptationLayerSetupClass)baseclass, dlmsoper);
       }
    }
    public class GPRSModemStateWordFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            // After construction the first tab is renamed and the form's Location is set to (0,
            // -200), which puts its top edge above its container's origin; both settings are
            // applied before the form is returned, so callers get it already configured. The "as"
            // casts only restate the declared type.
            GPRSModemStateWordForm gPRSModemStateWordForm = new GPRSModemStateWordForm((GPRSStateWordClass)baseclass, dlmsoper) ;
            (gPRSModemStateWordForm as GPRSModemStateWordForm).tabPage1.Text = "Status Word";
            (gPRSModemStateWordForm as GPRSModemStateWordForm).Location = new System.Drawing.Point(0, -200);
            return gPRSModemStateWordForm;
        }
    }

    public class StatusWordFormExFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            // Same setup as the GPRS modem factory above, applied to the form and data types from
            // the Opal and ClassTemplate namespaces.
            Forms.Opal.StatusWordFormEx gPRSModemStateWordForm = new Forms.Opal.StatusWordFormEx((Forms.ClassTemplate.StatusWordsClassEx)baseclass, dlmsoper);
            (gPRSModemStateWordForm as Forms.Opal.StatusWordFormEx).tabPage1.Text = "Status Word";
            (gPRSModemStateWordForm as Forms.Opal.StatusWordFormEx).Location = new System.Drawing.Point(0, -200);
            return gPRSModemStateWordForm;
        }
    }

    public class StructFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            // These struct-based forms take the operator first and the data object second, the
            // reverse of the G3 form constructors.
            return new StructForm(dlmsoper, (StructClass)baseclass);
        }
    }

    public class StructIncludeArrayFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new StructIncludeArrayForm(dlmsoper, (StructIncludeArrayClass)baseclass);
        }
    }

    public class AnyStructFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new AnyStructForm(dlmsoper, (AnyStructClass)baseclass);
        }
    }

    public class Camel_4G_NB_ParameterFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            // Casts to the general DataItem type rather than a dedicated class, so any
            // DataItem-derived object is accepted here.
            return new Camel_4G_NB_ParameterForm((DataItem)baseclass, dlmsoper);
        }
    }
    /// <summary>
    /// 单个数组类的格式
    /// </summary>
    public class ArrayStructFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new ArrayStructForm(dlmsoper, (ArrayStructClass)baseclass);
        }
    }

    public class SingleArrayFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SingleArrayForm(dlmsoper, (DataItem)baseclass);
        }
    }

    public class CommunicationPortProtectionFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new CommunicationPortProtection(dlmsoper, (CommunicationPortProtectionClass)baseclass);
        }
    }
    
    public class WiSUNSetupFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            // The WiSUN, RPL and MPL factories all cast to CommonBaseClass, so any object deriving
            // from it passes the cast; which diagnostic the form shows depends only on which
            // factory is chosen.
            return new WiSUNSetupForm(dlmsoper, (CommonBaseClass)baseclass);
        }

    }

    public class WiSUNDiagnosticFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new WiSUNDiagnosticForm(dlmsoper, (CommonBaseClass)baseclass);
        }
    }

    public class RPLDiagnosticFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new RPLDiagnosticForm(dlmsoper, (CommonBaseClass)baseclass);
        }
    }

    public class MPLDiagnosticFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new MPLDiagnostic(dlmsoper, (CommonBaseClass)baseclass);
        }
    }

    public class CamelDcuLoadProfileOfMeterFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            // The third constructor argument is always null from this factory.
            return new CamelDcuLoadProfileOfMeterForm(dlmsoper, (MultiBillingProfileClass)baseclass, null);
        }
    }
}
