/*
 * Builds one DemandRegisterReadDurationPanel per register in the list given to the constructor and
 * stacks them in pnl_Body. The bottom Read button asks each panel in turn to read its register.
 * Global.Start and Global.End bracket that read, and any exception is shown as error status. On
 * Load, the form passes its onDelegateRecState to every panel, so the panels must already exist by
 * then.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    ///          Demand Register_Read_Duration
    /// -----------------------------------------------
    /// Class 5
    /// </summary>
    public partial class DemandRegisterReadDurationForm : Common.Forms.BasicForm
    {
        /// <summary>
        /// Stays empty if the parameterless constructor is used or a null list class is passed, and
        /// then no panels are built.
        /// </summary>
        protected List<DemandRegisterClass> demandRegisterList = new List<DemandRegisterClass>();
        protected List<DemandRegisterReadDurationPanel> commonPanelList = new List<DemandRegisterReadDurationPanel>();

        BLL.DLMSOperator dlmsOper;

        public DemandRegisterReadDurationForm()
        {
            InitializeComponent();
        }
        public DemandRegisterReadDurationForm(DemandRegisterListClass DemandRegisterListClass, BLL.DLMSOperator DlmsOper)
        {
            InitializeComponent();
            if (DemandRegisterListClass != null)
            {
                demandRegisterList = DemandRegisterListClass.demandRegisterList;
            }
            // Must be assigned before InitPanelList, because each panel receives dlmsOper when it
            // is created.
            dlmsOper = DlmsOper;

            InitPanelList();
        }
        protected virtual void InitPanelList()
        {
            foreach (DemandRegisterClass register in demandRegisterList)
            {
                DemandRegisterReadDurationPanel panel = new DemandRegisterReadDurationPanel(register, dlmsOper);
                commonPanelList.Add(panel);
                panel.Dock = DockStyle.Top;
                pnl_Body.Controls.Add(panel);
                panel.SendToBack();
                // BringToFront gives the newest panel z-index 0, so it docks last, below the
                // panels added before it, keeping list order top to bottom.
                panel.BringToFront();
            }
        }
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
        private void DemandRegisterForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                foreach (DemandRegisterReadDurationPanel panel in commonPanelList)
                {
                    // Copies the delegate's current value, so the panels keep this handler even if
                    // the form's field is reassigned after Load.
                    panel.onDelegateRecState = this.onDelegateRecState;
                }
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // If one panel throws, the loop stops and the panels after it are not read;
                // Global.End still runs in the finally block.
                ReadDemandRegisterList();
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
        protected virtual void ReadDemandRegisterList()
        {
            foreach (DemandRegisterReadDurationPanel panel in commonPanelList)
            {
                panel.ReadDemandRegister();
            }
        }

        private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
    }
}
