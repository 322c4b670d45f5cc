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
    /// The power-quality load profile configuration of poly-phase meters: capture objects and period (class 7).
    /// </summary>
    public class DigitalPPDCPqProfileConfigForm : LayOutForm
    {
        public DigitalPPDCPqProfileConfigForm()
        {
        }

        public DigitalPPDCPqProfileConfigForm(DLMSOperator dlmsoper, LoadProfileExtend pqprofile)
            : base(ConfigItems.Of(pqprofile, "Power quality profile", 7, 3, 4), dlmsoper)
        {
        }
    }
}
