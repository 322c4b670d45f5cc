/*
 * Event-log reader form that, when built with an operator and an event-log object, loads the
 * DoryHKEventType event set and rebuilds the log list.
 */
using BLL;
using System.Windows.Forms;

namespace SmartSet.Forms.Read.DiB
{
    public class DoryHKReadLogForm : ReadLogFile
    {
        private System.ComponentModel.IContainer components;

        public DoryHKReadLogForm()
        {
            InitializeComponent();
        }

        public DoryHKReadLogForm(DLMSOperator _dlmsoper, EventLogsClass _eventlogs)
            : base(_dlmsoper, _eventlogs)
        {
            InitializeComponent();
            // The parameterless constructor makes neither call, so only this constructor prepares
            // eventlogs with this event set.
            this.eventlogs.LoadEventType("DoryHKEventType");
            this.eventlogs.InitLogList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
