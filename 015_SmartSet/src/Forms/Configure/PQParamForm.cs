using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The power-quality profile editor: capture objects and capture period of the profile (class 7), in the profile
    /// parameters editor of LoadProfileParamForm.
    /// </summary>
    public class PQParamForm : LoadProfileParamForm
    {
        public PQParamForm()
        {
        }

        public PQParamForm(DLMSOperator dlmsoper, LoadProfileExtend pqprofile)
            : base(dlmsoper, pqprofile)
        {
        }
    }
}
