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
    /// The power-quality profile editor: capture objects and capture period of the profile (class 7).
    /// </summary>
    public class PQParamForm : LayOutForm
    {
        public PQParamForm()
        {
        }

        public PQParamForm(DLMSOperator dlmsoper, LoadProfileExtend pqprofile)
            : base(ConfigItems.Of(pqprofile, "Power quality profile", 7, 3, 4), dlmsoper)
        {
        }
    }
}
