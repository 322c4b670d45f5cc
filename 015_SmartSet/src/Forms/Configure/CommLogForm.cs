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
    /// Shows the communication log that LogManager writes.
    /// </summary>
    public class CommLogForm : SmartSet.Common.Forms.BasicForm
    {
        protected BLL.LogManager log;

        public CommLogForm()
        {
        }

        public CommLogForm(BLL.LogManager _log)
            : base()
        {
            log = _log;
            // The main form's log writes to Global.PduLogPathFileName; the form shows that file.
            TextBox text = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, Name = "tb_Log" };
            Controls.Add(text);
            Load += (s, e) => text.Text = System.IO.File.Exists(Global.PduLogPathFileName) ? System.IO.File.ReadAllText(Global.PduLogPathFileName) : "";
        }
    }
}
