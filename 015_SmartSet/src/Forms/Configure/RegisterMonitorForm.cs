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
    /// The register monitor editor (class 21): thresholds, monitored value and actions. ShowThreshold shows what was read; btn_Set_Click writes every row.
    /// </summary>
    public class RegisterMonitorForm : SmartSet.Common.Forms.BasicForm
    {
        protected RegisterMonitorClass registerMonitorClass;
        protected DLMSOperator dlmsOperator;
        protected LayOutForm items;

        public RegisterMonitorForm()
        {
        }

        public RegisterMonitorForm(DLMSOperator dlmsoper, RegisterMonitorClass registermonitorclass)
            : base()
        {
            registerMonitorClass = registermonitorclass;
            dlmsOperator = dlmsoper;
            items = new LayOutForm(ConfigItems.Of(registermonitorclass, "Register monitor", 21, 2, 3, 4), dlmsoper);
            items.TopLevel = false;
            items.FormBorderStyle = FormBorderStyle.None;
            items.Dock = DockStyle.Fill;
            Controls.Add(items);
            items.Show();
        }

        protected virtual void ShowThreshold()
        {
            items.ReadDataItemList();
        }

        protected virtual void btn_Set_Click(object sender, EventArgs e)
        {
            items.btn_Set_Click(sender, e);
        }
    }
}
