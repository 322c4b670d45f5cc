/*
 * Builds one GPRSCoordindatesPanel per data item, sharing the form's DLMS operator, and stacks the
 * panels in the scrolling body. At load it copies the form's receive-state delegate into each
 * panel. The Read and Set buttons call each panel in turn inside Global.Start/End, and show any
 * exception message in the status text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class GPRSCoordindatesForm : BasicForm
    {
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Starts empty, so a null list or null input gives a form with no panels.
        /// </summary>
        List<DataClass> dataList = new List<DataClass>();
        List<GPRSCoordindatesPanel> gpsCoordindatesPanelList = new List<GPRSCoordindatesPanel>();

        public GPRSCoordindatesForm()
        {
            InitializeComponent();
        }

        public GPRSCoordindatesForm(DataListClass dataListClass, BLL.DLMSOperator dlms)
        {
            // Must run before InitPanelList, which adds panels into pnl_Body.
            InitializeComponent();
            if (dataListClass != null && dataListClass.dataList != null)
            {
                dataList = dataListClass.dataList;
            }
            dlmsOper = dlms;
            InitPanelList();
        }

        /// <summary>
        /// Top-docked controls are laid out in reverse z-order. Bringing each new panel to the
        /// front places it below the earlier ones, so the panels appear in list order.
        /// </summary>
        private void InitPanelList() 
        {
            foreach (var item in dataList)
            {
                GPRSCoordindatesPanel gpsCoo = new GPRSCoordindatesPanel(item, dlmsOper);
                gpsCoordindatesPanelList.Add(gpsCoo);
                gpsCoo.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(gpsCoo);
                gpsCoo.SendToBack();
                gpsCoo.BringToFront();
            }
        }

        private void tb_Latitude_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only the latitude box has this KeyPress filter.
            Global.CheckFractionNumber(sender, e);
        }

        private void GPRSCoordindatesForm_Load(object sender, EventArgs e)
        {
            foreach (var item in gpsCoordindatesPanelList)
            {
                // Copies the delegate value at load time. Assigning the form's delegate later does
                // not reach the panels.
                item.DelegateRecvState = this.onDelegateRecState;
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
                // An exception from one panel stops the loop, so later panels are not read. The
                // finally block still runs Global.End.
                ReadDataList();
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

        private void ReadDataList()
        {
            foreach (var item in gpsCoordindatesPanelList)
            {
                item.ReadGPRSCoordinates();
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // As with reading, the first failing panel ends the loop for the remaining panels.
                SetDataList();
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

        private void SetDataList()
        {
            foreach (var item in gpsCoordindatesPanelList)
            {
                item.SetGpsCoordinates();
            }
        }
    }
}
