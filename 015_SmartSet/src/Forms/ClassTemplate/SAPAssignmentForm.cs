using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and lists the SAP assignment of the meter: each SAP with its logical device name.
    /// </summary>
    public class SAPAssignmentForm : ReadFormBase
    {
        private SAPAssignmentClass sapAssignmentClass;
        private ListView lv_SAPAssignment;

        public SAPAssignmentForm()
        {
            InitializeComponent();
        }

        public SAPAssignmentForm(DLMSOperator dlms, SAPAssignmentClass sapAssignment)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            this.sapAssignmentClass = sapAssignment;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (sapAssignmentClass == null || dlmsOper == null)
                return;
            lv_SAPAssignment.Items.Clear();
            RunRead(sender, () => sapAssignmentClass.ReadSAPAssignmentList(dlmsOper), () =>
            {
                foreach (AssList item in sapAssignmentClass.SAPAssignmentList)
                {
                    ListViewItem row = new ListViewItem(item.SAP.ToString());
                    row.SubItems.Add(item.LogicalDeviceName);
                    lv_SAPAssignment.Items.Add(row);
                }
            });
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lv_SAPAssignment = NewListView(12, 12, 600, 260);
            lv_SAPAssignment.Columns.Add("SAP", 100);
            lv_SAPAssignment.Columns.Add("Logical device name", 400);
            AddWithButtons(lv_SAPAssignment, NewButton("Read", new EventHandler(btn_read_Click)));
            this.ClientSize = new System.Drawing.Size(630, 325);
            this.Name = "SAPAssignmentForm";
            this.Text = "SAP assignment";
            this.ResumeLayout(false);
        }
    }
}
