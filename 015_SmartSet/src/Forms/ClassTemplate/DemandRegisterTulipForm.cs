/*
 * Builds one DemandRegisterTulipPanel for each DemandRegisterClass it is given and stacks them in
 * the scrolling body panel. The constructor creates the panels, Load then hands each panel the
 * form's receive-state delegate, and Read asks every panel in turn to read its register, reporting
 * any failure as status text. Exit only raises the close delegate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class DemandRegisterTulipForm : BasicForm
    {
        private BLL.DLMSOperator dlmsOper;

        private List<DemandRegisterClass> demandRegisterList = new List<DemandRegisterClass>();

        private List<DemandRegisterTulipPanel> commonPanelList = new List<DemandRegisterTulipPanel>();

        public DemandRegisterTulipForm()
        {
            InitializeComponent();
        }
        public DemandRegisterTulipForm(DemandRegisterListClass DemandRegisterListClass, BLL.DLMSOperator DlmsOper)
        {
            InitializeComponent();
            // With a null list the field keeps its empty default, so no panels are built.
            if (DemandRegisterListClass != null)
            {
                this.demandRegisterList = DemandRegisterListClass.demandRegisterList;
            }
            this.dlmsOper = DlmsOper;
            // Runs after dlmsOper is assigned, because every panel is created with it.
            InitPanelList();
        }

        protected virtual void InitPanelList()
        {
            foreach (DemandRegisterClass demandRegister in demandRegisterList)
            {
                DemandRegisterTulipPanel commonPanel = new DemandRegisterTulipPanel(demandRegister, dlmsOper);
                commonPanelList.Add(commonPanel);
                commonPanel.Dock = DockStyle.Top;
                this.pnl_Body.Controls.Add(commonPanel);
                // The final BringToFront sets the panel's z-order, and Dock Top places controls by
                // z-order.
                commonPanel.SendToBack();
                commonPanel.BringToFront();
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.onDelagateClose != null)
            { this.onDelagateClose(); }
        }

        private void DemandRegisterForm_Load(object sender, EventArgs e)
        {
            // Runs only at run time, not in the designer.
            if (!this.DesignMode)
            {
                foreach (DemandRegisterTulipPanel commonPanel in commonPanelList)
                {
                    // Done in Load, not the constructor, so a delegate assigned after construction
                    // is the one passed on.
                    commonPanel.onDelegateRecState = this.onDelegateRecState;
                }
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // The finally block makes Global.End run for this button even when a panel throws.
            Global.Start((Button)sender, this);
            try
            {
                ReadDemandRegisterList();
            }
            catch (Exception ex)
            {
                // The first exception ends the loop, so the remaining panels are not read.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        protected virtual void ReadDemandRegisterList()
        {
            foreach (DemandRegisterTulipPanel commonPanel in commonPanelList)
            {
                commonPanel.ReadDemandRegister();
            }
        }

        private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
    }
}
