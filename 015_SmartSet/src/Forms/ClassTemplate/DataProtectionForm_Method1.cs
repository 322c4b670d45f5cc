/*
 * Runs a get_protected_attributes call for a data protection object and shows what comes back. The
 * constructor stores the DataProtectionClass and the DLMSOperator. The Execute button calls
 * btn_Set_Click, which wraps get_protected_attributes in Global.Start/End and turns any exception
 * into an error status line. On success, the form switches to the Return Parameters tab and fills
 * the read-only response controls.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class DataProtectionForm_Method1 : BasicForm
    {
        private BLL.DLMSOperator dlmsOper;
        private DataProtectionClass dataProtectionClass;

        public DataProtectionForm_Method1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Execute only does anything when the form is built through this constructor. The
        /// parameterless one leaves dataProtectionClass null, so get_protected_attributes returns
        /// false without a status message.
        /// </summary>
        public DataProtectionForm_Method1(DataProtectionClass _dataProtectionClass, BLL.DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
            dataProtectionClass = _dataProtectionClass;
        }

        /// <summary>
        /// Closing goes only through the onDelagateClose delegate from BasicForm; if none is
        /// attached, the button does nothing.
        /// </summary>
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
                get_protected_attributes();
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

        private bool get_protected_attributes()
        {
            if (dataProtectionClass != null)
            {
                Melsazo.DLMS.get_protected_attributes_request request = new Melsazo.DLMS.get_protected_attributes_request();
                request.object_list = ctrObject_definition_request.List_object_definition;
                request.protection_parameters = ctrProtection_parameters_request.List_protection_parameters;

                Melsazo.DLMS.get_protected_attributes_response response = new Melsazo.DLMS.get_protected_attributes_response();

                if (dataProtectionClass.get_protected_attributes(dlmsOper, request, ref response))
                {
                    tabCtrMain.SelectedTab = pagReturnParameters;
                    ctrProtection_parameters_response.List_protection_parameters = response.protection_parameters;
                    ctrDataProtection_Attributes1.EKey = dlmsOper.GetClassDLMS.DefaultEKey;
                    // The system title is taken from the first returned protection parameter
                    // entry, so the response must hold at least one.
                    ctrDataProtection_Attributes1.SystemTitle = response.protection_parameters[0].protection_options.originator_system_title;
                    ctrDataProtection_Attributes1.ProtectedAttributes = response.protected_attributes;
                    ShowStatusText("Execute get_protected_attributes " + Const.S_Succ);
                    return true;
                }
                ShowStatusText("Execute get_protected_attributes " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }
    }
}
