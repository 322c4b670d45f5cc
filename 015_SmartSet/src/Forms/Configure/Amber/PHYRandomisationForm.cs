using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure.Amber
{
    /// <summary>
    /// The PHY randomisation editor: the data object's value (class 1, attribute 2).
    /// </summary>
    public class PHYRandomisationForm : LayOutForm
    {
        public PHYRandomisationForm()
        {
        }

        public PHYRandomisationForm(DLMSOperator dlmsoper, SmartSet.Forms.ClassTemplate.DataClass dataclass)
            : base(ConfigItems.Of(dataclass, "PHY randomisation", 1, 2), dlmsoper)
        {
        }
    }
}
