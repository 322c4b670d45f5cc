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
    /// The meter's program parameters: logical device name, firmware version and data parameter version.
    /// </summary>
    public class ProgramParamForm : LayOutForm
    {
        public ProgramParamForm()
        {
        }

        public ProgramParamForm(DLMSOperator dlmsoper, MeterParam meterparam)
            : base(meterparam == null ? new CommonListClass() : ConfigItems.Items(meterparam.COSEMLogicalDeviceName, meterparam.FirmwareVersin, meterparam.DataParameterVersion), dlmsoper)
        {
        }
    }
}
