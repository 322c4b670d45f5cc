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
    /// A list of data items, each read and written on its own row, row i laid out by styles[i].
    /// </summary>
    public class CommonListWithStyleForm : LayOutForm
    {
        public CommonListWithStyleForm()
        {
        }

        public CommonListWithStyleForm(CommonListClass commonlistclass, DLMSOperator dlmsoper, List<Style> styles)
            : base(commonlistclass, dlmsoper)
        {
            for (int i = 0; i < panelList.Count && styles != null && i < styles.Count; i++)
                panelList[i].Height = styles[i].Height;
        }
    }
}
