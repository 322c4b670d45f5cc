/*
 * Collects a method reference (class id, logical name, method index), protection parameters and
 * invocation parameter text, sends them as one request through the data protection object over the
 * DLMS operator, and shows the returned protection parameters and return text. The Execute handler
 * brackets the call with Global.Start and Global.End and turns any exception into an error status.
 * On success the form switches to the return parameters tab.
 */
using System;
using System.Windows.Forms;
using BLL;
using DAL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.SelfControl;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class DataProtectionForm_Method3 : BasicForm
    {
        #region Attribute

        /// <summary>
        /// Set only by the two-argument constructor; with the parameterless one both fields stay
        /// null, and Execute then sends nothing.
        /// </summary>
        private DLMSOperator dlmsOper = null;

        private DataProtectionClass dataProtectionClass = null;

        #endregion Attribute

        #region Construct Function

        public DataProtectionForm_Method3()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 数据保护
        /// </summary>
        /// <param name="_dataProtectionClass"></param>
        /// <param name="dlms"></param>
        public DataProtectionForm_Method3(DataProtectionClass _dataProtectionClass, DLMSOperator dlms)
        {
            InitializeComponent();

            this.dlmsOper = dlms;
            dataProtectionClass = _dataProtectionClass;
        }

        #endregion Construct Function

        #region Form event
        /// <summary>
        /// Does nothing when no close delegate is attached.
        /// </summary>
        private void btn_exit_Click(object sender, System.EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Bad input such as an empty class id throws inside the call and is shown as status text.
        /// The finally block runs Global.End even after a failure.
        /// </summary>
        private void btn_Set_Click(object sender, System.EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                invoke_protected_method();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        #endregion Form event

        #region Logic Function
        /// <summary>
        /// Returns true only when the device call succeeds. The click handler ignores the result,
        /// because the status text already reports it.
        /// </summary>
        private bool invoke_protected_method()
        {
            if (dataProtectionClass != null)
            {
                invoke_protected_method_request request = new invoke_protected_method_request();

                // method_index is parsed as a signed byte, so "200" throws OverflowException.
                request.object_method = new object_method_definition()
                {
                    class_id = Convert.ToUInt16(txclass_id.Text),
                    logical_name = Common.Common.OBISCode2Hex(txlogical_name.Text),
                    method_index = Convert.ToSByte(txmethod_index.Text),
                };

                request.protection_parameters = ctrProtection_parameters_request.List_protection_parameters;

                request.protected_method_invocation_parameters = txprotected_method_invocation_parameters.Text;

                invoke_protected_method_response response = new invoke_protected_method_response();

                // The response is filled through the ref argument and read only on success. On
                // failure the detail comes from the operator's error message.
                if (dataProtectionClass.invoke_protected_method(dlmsOper, request, ref response))
                {
                    //显示成功
                    this.tabCtrMain.SelectedTab = this.pagReturnParameters;


                    //显示读取结果
                    ctrProtection_parameters_response.List_protection_parameters = response.protection_parameters;

                    //显示读取结果
                    txprotected_method_return_parameters.Text = response.protected_method_return_parameters;

                    ShowStatusText("Execute invoke_protected_method " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText("Execute invoke_protected_method " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }

            return false;
        }

        #endregion Logic Function
    }
}
