/*
 * Each DataClass entry becomes one DemandManagementPeriodDefinitionPanel stacked in the body, and
 * the bottom Read and Set to meter buttons run that operation on every panel in list order between
 * Global.Start and Global.End. Errors go to the status text. The edit grid sits inside a panel
 * that is hidden at design time, so its validation and key filtering only matter while it is
 * shown. The inner Read button fills the grid with one fixed sample period.
 */
using BLL;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class DemandManagementPeriodDefinitionForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Starts empty so that a null DataListClass, or the parameterless constructor, leaves the
        /// form with no panels instead of failing in InitPanelList.
        /// </summary>
        private List<DataClass> dataList = new List<DataClass>();
        /// <summary>
        /// Passed unchanged to every panel; the parameterless constructor leaves it null.
        /// </summary>
        private DLMSOperator dlmsOper;
        private List<DemandManagementPeriodDefinitionPanel> demandManagementPeriodDefinitionPanelList = new List<DemandManagementPeriodDefinitionPanel>();
        /// <summary>
        /// Holds the text box of the cell being edited most recently, so CellEdit_KeyPress can
        /// filter its keystrokes.
        /// </summary>
        public DataGridViewTextBoxEditingControl CellEdit;

        public DemandManagementPeriodDefinitionForm()
        {
            InitializeComponent();
        }

        public DemandManagementPeriodDefinitionForm(DataListClass dataListClass, DLMSOperator dlms)
        {
            InitializeComponent();
            if (dataListClass != null)
            {
                this.dataList = dataListClass.dataList;
            }
            this.dlmsOper = dlms;

            // Must run after InitializeComponent, because it adds the panels to pnl_Body.
            InitPanelList();
        }

        private void InitPanelList()
        {
            foreach (DataClass data in this.dataList)
            {
                DemandManagementPeriodDefinitionPanel panel = new DemandManagementPeriodDefinitionPanel(data, this.dlmsOper);
                this.demandManagementPeriodDefinitionPanelList.Add(panel);
                panel.Dock = DockStyle.Top;
                this.pnl_Body.Controls.Add(panel);
                // With DockStyle.Top, the control furthest front is docked last. Bringing each new
                // panel to the front therefore places it below the earlier ones, so the panels
                // read top to bottom in dataList order.
                panel.SendToBack();
                panel.BringToFront();
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Nothing happens if no close handler is set.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadDemandManagementPeriodDefinition();
            }
            catch (Exception ex)
            {
                // An exception from one panel ends the loop, so panels after it are not read. The
                // message is shown as an error status.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        private void ReadDemandManagementPeriodDefinition()
        {
            foreach (DemandManagementPeriodDefinitionPanel panel in this.demandManagementPeriodDefinitionPanelList)
            {
                panel.ReadDemandManagementPeriodDefinition();
            }
        }
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetDemandManagementPeriodDefinition();
            }
            catch (Exception ex)
            {
                // As with reading, the first failing panel stops the loop, so later panels are not
                // written.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        private void SetDemandManagementPeriodDefinition()
        {
            foreach (DemandManagementPeriodDefinitionPanel panel in this.demandManagementPeriodDefinitionPanelList)
            {
                panel.SetDemandManagementPeriodDefinition();
            }
        }

        private void gv_DemandManagementPeriodDefinition_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // The blank new-row line at the bottom is never checked, so the user can leave it
            // without an error.
            if (gv_DemandManagementPeriodDefinition.Rows[e.RowIndex].IsNewRow)
            {
                return;
            }
            switch (e.ColumnIndex)
            {
                case 1:
                case 2:
                    // An empty value passes. Otherwise the text needs a four-character year, one-
                    // or two-character month and day, and a one- or two-character weekday. Each of
                    // these takes digits or F, and the weekday digits run 0 to 7. Hour, minute and
                    // second are one or two digits only. For example, FFFF-1-15 3 8:05:00 passes,
                    // but FFFF-1-15 8:05:00 fails for lack of the weekday.
                    if (!string.IsNullOrEmpty(e.FormattedValue.ToString()) && !Regex.IsMatch(e.FormattedValue.ToString(), "^((?<year>[0-9F]{4})-(?<month>[0-9F]{1,2})-(?<day>[0-9F]{1,2}) (?<week>[0-7F]{1,2}) (?<hour>\\d{1,2}):(?<minute>\\d{1,2}):(?<second>\\d{1,2}))$"))
                    {
                        this.gv_DemandManagementPeriodDefinition.Rows[e.RowIndex].ErrorText = "Please check the column:" + this.gv_DemandManagementPeriodDefinition.Columns[e.ColumnIndex].HeaderText;
                        // Cancelling keeps the focus in the cell until the text is valid or empty,
                        // and it also blocks CellValidated, so the row error stays shown.
                        e.Cancel = true;
                    }
                    break;
            }
        }

        private void gv_DemandManagementPeriodDefinition_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
                CellEdit.SelectAll();
                // Grid columns and the text box are both indexed from zero. Column 0 is a combo
                // box, so only the four text columns reach this handler.
                CellEdit.KeyPress += CellEdit_KeyPress;
            }
        }

        private void CellEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // X is the column index of the current cell, which decides the rule applied to the
            // key.
            Point currPt = this.gv_DemandManagementPeriodDefinition.CurrentCellAddress;
            switch (currPt.X)
            {
                case 0:
                    break;
                case 3:
                    // The decrease percentage is signed (e.g. -100).
                    Global.CheckSignedNumber(sender, e);
                    break;
                case 4:
                case 5:
                    // The absolute power value accepts only what Global.CheckNumber allows.
                    Global.CheckNumber(sender, e);
                    break;
                case 1:
                case 2:
                    if (!char.IsDigit(e.KeyChar) && e.KeyChar != '-' && e.KeyChar != ':' && e.KeyChar != ' ' && e.KeyChar != 'F' && e.KeyChar != '\b')
                    {
                        // Marking the key handled stops it from reaching the text box. Digits,
                        // '-', ':', space, F and Backspace still get through.
                        e.Handled = true;
                    }
                    break;
            }
        }

        private void gv_DemandManagementPeriodDefinition_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // This runs only after validation succeeds, so it removes the error set by
            // CellValidating.
            this.gv_DemandManagementPeriodDefinition.Rows[e.RowIndex].ErrorText = null;
        }

        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            gv_DemandManagementPeriodDefinition.Rows.Clear();
            List<Melsazo.DLMS.DemandManagementPeriod> demandManagementPeriodTestDatas = new List<Melsazo.DLMS.DemandManagementPeriod>();
            // PeriodType 100 does not match either combo item, so the grid raises DataError for
            // this row, and the empty handler below swallows it.
            demandManagementPeriodTestDatas.Add(new Melsazo.DLMS.DemandManagementPeriod() { PeriodType = 100, StartDateTime = new Melsazo.DLMS.CustomDateTime("2000", "1", "1", "1", "1", "1", "1"), EndDateTime = new Melsazo.DLMS.CustomDateTime("2000", "1", "1", "1", "1", "1", "1"), DecreasePercentage = -100, AbsolutePowerValue = 2000 });
            foreach (Melsazo.DLMS.DemandManagementPeriod demandTestData in demandManagementPeriodTestDatas)
            {
                // Cell values are given in column order: type, start, end, percentage and power.
                gv_DemandManagementPeriodDefinition.Rows.Add(demandTestData.PeriodType, Global.CustomDateTimeToDateTimeFormatString(demandTestData.StartDateTime), Global.CustomDateTimeToDateTimeFormatString(demandTestData.EndDateTime), demandTestData.DecreasePercentage, demandTestData.AbsolutePowerValue);
            }
        }

        private void DemandManagementPeriodDefinitionForm_Load(object sender, EventArgs e)
        {
            foreach (DemandManagementPeriodDefinitionPanel panel in demandManagementPeriodDefinitionPanelList)
            {
                // This is done at Load, not in the constructor, so that every panel reports its
                // receive state through the form's own onDelegateRecState.
                panel.DelegateRecvState = onDelegateRecState;
            }
        }

        /// <summary>
        /// Handling this event stops DataGridView from showing its default error dialog, for
        /// example when a cell value is not in the combo list.
        /// </summary>
        private void gv_DemandManagementPeriodDefinition_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
    }
}
