/*
 * Adapts the shared date/time form: the parameterized constructor builds the inherited layout,
 * then removes the tab_daylight and tab_PresetTime pages and hides pnl_SyncLimit, which the
 * designer code leaves visible.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.Commands;
using BLL;

namespace SmartSet.Forms.Configure.DiB
{
    public partial class IvoryHKDateTimeForm : DateTimeForm
    {
        /// <summary>
        /// The parameterless constructor keeps every tab.
        /// </summary>
        public IvoryHKDateTimeForm()
        {
            InitializeComponent();
        }
        public IvoryHKDateTimeForm(TimeClock _timeclock, DLMSOperator _dlmsoper)
            : base(_timeclock, _dlmsoper)
        {
            InitializeComponent();
            this.tabControl1.TabPages.Remove(this.tab_daylight);
            this.tabControl1.TabPages.Remove(this.tab_PresetTime);
            pnl_SyncLimit.Visible = false;
        }
    }
}
