/*
 * Adds an Export button to the demand register duration form that writes one row per demand
 * register through ExportExcelClass. The click handler wraps the export in Global.Start and
 * Global.End and shows any exception as an error status. ExportToExcel builds an off-screen
 * ListView with ten columns, tags each row with its register, and FillListItem fills the cells
 * from that register and from the duration text box of the panel at the same index.
 */
using System;
using System.Windows.Forms;
using BLL;
using DataExchange_PC;
using EncryDecryLib;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    public class DemandRegisterReadDurationExForm : DemandRegisterReadDurationForm
    {
        private System.ComponentModel.IContainer components;

        private Button btn_export;

        public DemandRegisterReadDurationExForm()
        {
            InitializeComponent();
        }

        public DemandRegisterReadDurationExForm(DemandRegisterListClass ExtendedRegisterListClass, DLMSOperator DlmsOper)
            : base(ExtendedRegisterListClass, DlmsOper)
        {
            InitializeComponent();
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ExportToExcel();
                
            }
            catch (Exception ex)
            {
                // Errors are reported in the status text rather than rethrown.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Does nothing unless the item's Tag already holds a DemandRegisterClass, and index must
        /// be valid in commonPanelList.
        /// </summary>
        protected virtual void FillListItem(ListViewItem item, int index)
        {
            if (item != null && item.Tag != null)
            {
                var reg = (DemandRegisterClass)item.Tag;
                // Clearing first means a repeat call on the same item does not append duplicate
                // cells, and the cells that follow keep the same order as the columns.
                item.SubItems.Clear();
                item.Text = reg.Name;
                item.SubItems.Add(reg.oBis);
                item.SubItems.Add(reg.CurrentAverageValue.ToString());
                item.SubItems.Add(reg.LastAverageValue.ToString());
                item.SubItems.Add(Global.CustomDateTimeToDateTimeFormatString(reg.CaptureTime));
                item.SubItems.Add(Global.CustomDateTimeToDateTimeFormatString(reg.StartTimeCurrent));
                // Duration is taken from the panel's text box, so the export shows the panel text
                // rather than a register field.
                item.SubItems.Add(commonPanelList[index].tb_Duration.Text);
                item.SubItems.Add(reg.Status.ToString());
                item.SubItems.Add(reg.Period.ToString());
                item.SubItems.Add(reg.NumberOfPeriods.ToString());

            }
        }

        private void ExportToExcel()
        {
            var _export = new ExportExcelClass(onDelegateProgress);
            var listView = new ListView();
            listView.Columns.Add("Name");
              listView.Columns.Add("Obis");
              listView.Columns.Add("Current Average Value");
              listView.Columns.Add("Last Average Value");
              listView.Columns.Add("Capture Time");
              listView.Columns.Add("Start Time Current");
              listView.Columns.Add("Duration");
              listView.Columns.Add("Status");
              listView.Columns.Add("Period(sec)");
              listView.Columns.Add("Number Of Periods");
            // The counter pairs each register with its panel, so register 0 uses panel 0, register
            // 1 uses panel 1, and so on.
            var index = 0;
            foreach (var item in demandRegisterList)
            {
                var listViewItem = new ListViewItem();
                // The Tag must be set before FillListItem, which reads it.
                listViewItem.Tag = item;
                listViewItem.Checked = true;
                listView.Items.Add(listViewItem);
                FillListItem(listViewItem, index++);
            }
            // The success message appears only when the export returns true, and a false result
            // shows no status.
            if (_export.ExportListViewToExcelorCSVorTXT(listView, Parent.Text)) ShowStatusText("Export OK");
        }


        

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btn_export = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_export);
            this.panel1.Controls.SetChildIndex(this.btn_export, 0);
            // 
            // btn_export
            // 
            this.btn_export.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_export.Location = new System.Drawing.Point(266, 4);
            this.btn_export.Name = "btn_export";
            this.btn_export.Size = new System.Drawing.Size(111, 38);
            this.btn_export.TabIndex = 6;
            this.btn_export.Text = "Export";
            this.btn_export.UseVisualStyleBackColor = true;
            this.btn_export.Click += new System.EventHandler(this.btn_export_Click);
            // 
            // DemandRegisterReadDurationExForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "DemandRegisterReadDurationExForm";
            this.Text = "DemandRegisterReadDurationExForm";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
