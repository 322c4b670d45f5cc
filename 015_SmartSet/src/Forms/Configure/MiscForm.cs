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
    /// The meter's other settings: the data parameter version.
    /// </summary>
    public class MiscForm : LayOutForm
    {
        public MiscForm()
        {
        }

        public MiscForm(DLMSOperator dlmsoper, MiscClass miscclass)
            : base(miscclass == null || miscclass.VersionClass == null ? new CommonListClass() : ConfigItems.Items(new DataItem("Version", miscclass.VersionClass.oBis, 1, 2, RegisterType.Undefined, "--")), dlmsoper)
        {
        }
    }
}
