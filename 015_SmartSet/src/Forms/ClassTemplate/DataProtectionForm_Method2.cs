/*
 * Sends a set_protected_attributes call for a data protection object. The request is built from
 * three input tabs: object list, protection parameters and protected attributes. Selecting the
 * protected attributes tab prefills its SystemTitle and EKey. The Execute button runs
 * set_protected_attributes inside Global.Start/End and turns any exception into an error status
 * line.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.SelfControl;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class DataProtectionForm_Method2 : BasicForm
    {
        private BLL.DLMSOperator dlmsOper;
        private DataProtectionClass dataProtectionClass;

        public DataProtectionForm_Method2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor sets dataProtectionClass and dlmsOper. With the parameterless one,
        /// Execute returns false silently.
        /// </summary>
        public DataProtectionForm_Method2(DataProtectionClass _dataProtectionClass, BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
            dataProtectionClass = _dataProtectionClass;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                set_protected_attributes();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // This sits in finally so End pairs with Start even when the call throws.
                Global.End((Button)sender, this);
            }
        }

        private bool set_protected_attributes()
        {
            if (dataProtectionClass != null)
            {
                Melsazo.DLMS.set_protected_attributes_request request = new Melsazo.DLMS.set_protected_attributes_request();
                request.object_list = ctrObject_definition_request.List_object_definition;
                request.protection_parameters = ctrProtection_parameters_request.List_protection_parameters;
                // The protected attributes are read as the user left them in the attributes
                // control, after any prefill by the tab handler.
                request.protected_attributes = ctrDataProtection_Attributes1.ProtectedAttributes;

                // There is no response object here; only success or the DLMS error message is
                // reported.
                if (dataProtectionClass.set_protected_attributes(dlmsOper, request))
                {
                    ShowStatusText("Execute set_protected_attributes " + Const.S_Succ);
                    return true;
                }
                ShowStatusText("Execute set_protected_attributes " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }

        /// <summary>
        /// This runs on every tab change but acts only when the protected attributes tab becomes
        /// selected. Each switch to that tab refreshes SystemTitle from the current request
        /// parameters and EKey from the default key. The system title is copied only when the
        /// parameter list has at least one entry; otherwise the previous value stays.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(Object sender, EventArgs e)
        {
            if (tabControl2.SelectedTab == pagprotected_attributes)
            {
                if ((ctrProtection_parameters_request.List_protection_parameters != null) &&
                    (ctrProtection_parameters_request.List_protection_parameters.Count > 0))
                {
                    ctrDataProtection_Attributes1.SystemTitle = ctrProtection_parameters_request.List_protection_parameters[0].protection_options.originator_system_title;
                }
                ctrDataProtection_Attributes1.EKey = dlmsOper.GetClassDLMS.DefaultEKey;
            }
        }
    }
}
