using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The payment configuration editor (class 1, attribute 2 of the payment object); ProcessDateTime lets a model adjust the period's start and end before they are written.
    /// </summary>
    public class PaymentConfigForm : LayOutForm
    {
        public PaymentConfigForm()
        {
        }

        public PaymentConfigForm(SmartSet.Forms.ClassTemplate.PaymentConfigClass paymentconfig, DLMSOperator dlmsoper)
            : base(ConfigItems.Of(paymentconfig, "Payment configuration", 1, 2), dlmsoper)
        {
        }

        protected virtual void ProcessDateTime(ref CustomDateTime StartTime, ref CustomDateTime EndTime)
        {
        }
    }
}
