/*
 * Shows a scrollable column of ExtendedRegisterSimplePanel controls, one for each register model
 * in the ExtendedRegisterListClass passed in, all sharing one DLMSOperator. When the form loads,
 * it hands its status callback and show type to each panel. Read asks every panel in turn to read
 * its register. Export collects each panel's title, value, unit and capture time into a ListView
 * and writes it out through ExportExcelClass.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class ExtendedRegisterSimpleForm : Common.Forms.BasicForm
    {
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Replaced by the caller's list when one is given, and otherwise left empty, in which case
        /// no panels are created.
        /// </summary>
        private List<ExtendedRegisterClass> extendedRegisterList = new List<ExtendedRegisterClass>();
        /// <summary>
        /// Panels kept in the same order as extendedRegisterList; used for reading and for the
        /// setup done at load.
        /// </summary>
        private List<ExtendedRegisterSimplePanel> commonPanelList = new List<ExtendedRegisterSimplePanel>();

        #region Init

        public ExtendedRegisterSimpleForm()
        {
            InitializeComponent();
        }

        public ExtendedRegisterSimpleForm(ExtendedRegisterListClass ExtendedRegisterListClass, DLMSOperator DlmsOper)
        {
            InitializeComponent();

            if (ExtendedRegisterListClass != null)
            {
                this.extendedRegisterList = ExtendedRegisterListClass.extendedRegisterList;
            }
            this.dlmsOper = DlmsOper;

            this.InitPanelList();

        }

        private void InitPanelList()
        {
            foreach (ExtendedRegisterClass extendRegClass in this.extendedRegisterList)
            {
                ExtendedRegisterSimplePanel panel = new ExtendedRegisterSimplePanel(extendRegClass, this.dlmsOper);
                this.commonPanelList.Add(panel);
                panel.Dock = DockStyle.Top;
                this.pnl_Body.Controls.Add(panel);

                // This leaves each new panel at the front of the z-order. With DockStyle.Top,
                // docking follows reverse z-order, so the first register sits at the top and later
                // ones stack below it.
                panel.SendToBack();
                panel.BringToFront();
            }
        }

        #endregion
        #region Action

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the read around the button and the form. An
            // exception from any panel stops the remaining panels and becomes an error status.
            Global.Start(sender as Button, this);
            try
            {
                ReadExtendedRegisterList();
            }
            catch (Exception error)
            {
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            ListView listview = new ListView();
            listview.Columns.Add("Name");
            listview.Columns.Add("Value");
            listview.Columns.Add("Unit");
            listview.Columns.Add("Capture Time");

            GetControls(listview, this.Controls);
            Global.Start(sender as Button, this);
            try
            {
                Read.ExportExcelClass methodExport = new Read.ExportExcelClass(this.onDelegateProgress);
                // Parent.Text is passed as the export name, so the form must be hosted in a parent
                // control. The status text appears only when the export reports success.
                if (methodExport.ExportListViewToExcelorCSVorTXT(listview, this.Parent.Text))
                {
                    ShowStatusText("Export OK");
                }
            }
            catch (Exception error)
            {
                ShowStatusText(error.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void GetControls(ListView listview, Control.ControlCollection crl)
        {
            // Find returns matches in collection order, where the most recently added panel comes
            // first. Walking the array backwards therefore gives rows in register order. Each
            // group box must hold the four named controls, or indexing [0] throws.
            Control[] panelSet = crl.Find("gb_ExtendedRegister", true);

            for (int i = panelSet.Length - 1; i >= 0; i--)
            {
                ListViewItem listItem = new ListViewItem();
                Control[] crlCaption = panelSet[i].Controls.Find("lab_Title", false);
                listItem.Text = crlCaption[0].Text;

                Control[] crlValue = panelSet[i].Controls.Find("tb_Value", false);
                listItem.SubItems.Add(crlValue[0].Text);

                Control[] crlUnit = panelSet[i].Controls.Find("lab_Unit", false);
                listItem.SubItems.Add(crlUnit[0].Text);

                Control[] crlCaptureTime = panelSet[i].Controls.Find("tb_CaptureTime", false);
                listItem.SubItems.Add(crlCaptureTime[0].Text);

                listview.Items.Add(listItem);
            }
        }

        private void ReadExtendedRegisterList()
        {
            foreach (ExtendedRegisterSimplePanel panel in this.commonPanelList)
            {
                panel.ReadExtendedRegister();
            }
        }

        #endregion

        private void ExtendedRegisterForm_Load(object sender, EventArgs e)
        {
            // Copies the form's status callback and show type into every panel once, at load;
            // later changes to either are not passed on.
            foreach (ExtendedRegisterSimplePanel panel in this.commonPanelList)
            {
                panel.DelegateRecvState = onDelegateRecState;
                panel.showType = this.showType;
            }
        }
    }
}
