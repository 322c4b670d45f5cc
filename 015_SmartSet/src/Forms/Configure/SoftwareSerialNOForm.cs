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
    /// Shows the meter's firmware version and logical device name, as its software identification.
    /// </summary>
    public class SoftwareSerialNOForm : LayOutForm
    {
        public SoftwareSerialNOForm()
        {
        }

        public SoftwareSerialNOForm(DLMSOperator dlmsoper, MeterClass meter)
            : base(meter == null || meter.meterparam == null ? new CommonListClass() : ConfigItems.Items(meter.meterparam.FirmwareVersin, meter.meterparam.COSEMLogicalDeviceName), dlmsoper)
        {
        }
    }
}
