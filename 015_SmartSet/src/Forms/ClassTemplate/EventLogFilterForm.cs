/*
 * Hosts one EventLogFilterPanel for each DataClass in a data list and runs read or set across all
 * of them from the form's bottom buttons. The data constructor builds the panels, and Load then
 * passes the form's status callback to each one. Read and Set visit the panels in list order
 * between Global.Start and Global.End. An exception from any panel stops the loop, and the form's
 * status callback reports it.
 */
using System;
using SmartSet.Common.Forms;
using BLL;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class EventLogFilterForm : BasicForm
    {
        /// <summary>
        /// Starts empty, so the parameterless constructor, or a null DataListClass, leaves the form
        /// with no panels.
        /// </summary>
        List<DataClass> dataList = new List<DataClass>();
        List<EventLogFilterPanel> EventLogFilterPanelList = new List<EventLogFilterPanel>();
        DLMSOperator dlmsOper;

        public EventLogFilterForm()
        {
            InitializeComponent();
        }

        public EventLogFilterForm(DataListClass dataListClass, DLMSOperator dlms)
        {
            InitializeComponent();
            if (dataListClass != null)
            {
                dataList = dataListClass.dataList;
            }
            this.dlmsOper = dlms;
            InitPanelList();
        }

        void InitPanelList()
        {
            foreach (DataClass data in dataList)
            {
                // Each panel gets the same operator and one data entry. BringToFront makes the
                // newest panel dock last; with Top docking, it lands beneath the earlier ones, so
                // the panels appear top to bottom in list order.
                EventLogFilterPanel eventLogFilterPanel = new EventLogFilterPanel(dlmsOper, data);
                EventLogFilterPanelList.Add(eventLogFilterPanel);
                eventLogFilterPanel.Dock = System.Windows.Forms.DockStyle.Top;
                pnl_Body.Controls.Add(eventLogFilterPanel);
                eventLogFilterPanel.SendToBack();
                eventLogFilterPanel.BringToFront();
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadEventLogFilter();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Runs sequentially; the first panel that throws stops the rest, and btn_read_Click
        /// catches the exception.
        /// </summary>
        void ReadEventLogFilter()
        {
            foreach (EventLogFilterPanel eventLogFilterPanel in EventLogFilterPanelList)
            {
                eventLogFilterPanel.ReadEventLogFilter();
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetEventLogFilter();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        void SetEventLogFilter()
        {
            foreach (EventLogFilterPanel eventLogFilterPanel in EventLogFilterPanelList)
            {
                eventLogFilterPanel.SetEventLogFilter();
            }
        }

        /// <summary>
        /// Panels receive the form's callback as it stands at Load time; a callback assigned to the
        /// form after that does not reach them.
        /// </summary>
        private void EventLogFilterForm_Load(object sender, EventArgs e)
        {
            foreach (EventLogFilterPanel eventLogFilterPanel in EventLogFilterPanelList)
            {
                eventLogFilterPanel.DelegateRecvState = onDelegateRecState;
            }
        }
    }
}
