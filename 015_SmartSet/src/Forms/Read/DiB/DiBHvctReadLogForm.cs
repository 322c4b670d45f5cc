/*
 * Event-log reader form that, when built with an operator and an event-log object, loads the
 * DubaiHVCTEventType event set and rebuilds the log list.
 */
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read.DiB
{
    public class DiBHvctReadLogForm : ReadLogFile
    {
        private System.ComponentModel.IContainer components;

        public DiBHvctReadLogForm()
        {
            InitializeComponent();
        }

        public DiBHvctReadLogForm(DLMSOperator _dlmsoper, EventLogsClass _eventlogs)
            : base(_dlmsoper, _eventlogs)
        {
            InitializeComponent();
            // The parameterless constructor makes neither call, so only this constructor prepares
            // eventlogs with this event set.
            this.eventlogs.LoadEventType("DubaiHVCTEventType");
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
