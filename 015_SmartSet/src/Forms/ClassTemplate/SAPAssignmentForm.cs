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
    public class SAPAssignmentForm : BasicForm
    {
        private DLMSOperator dlmsOper;
        private SAPAssignmentClass sapAssignmentClass;
        private ListView lv_SAPAssignment;
        private Button btn_read;
        private Button btn_exit;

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
            Global.Start((Button)sender, this);
            try
            {
                lv_SAPAssignment.Items.Clear();
                if (sapAssignmentClass.ReadSAPAssignmentList(dlmsOper))
                {
                    foreach (AssList item in sapAssignmentClass.SAPAssignmentList)
                    {
                        ListViewItem row = new ListViewItem(item.SAP.ToString());
                        row.SubItems.Add(item.LogicalDeviceName);
                        lv_SAPAssignment.Items.Add(row);
                    }
                    ShowStatusText(Const.S_Read + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lv_SAPAssignment = new ListView();
            lv_SAPAssignment.View = View.Details;
            lv_SAPAssignment.FullRowSelect = true;
            lv_SAPAssignment.Columns.Add("SAP", 100);
            lv_SAPAssignment.Columns.Add("Logical device name", 400);
            lv_SAPAssignment.SetBounds(12, 12, 600, 260);
            btn_read = new Button();
            btn_read.Text = "Read";
            btn_read.SetBounds(402, 284, 100, 28);
            btn_read.Click += new EventHandler(btn_read_Click);
            btn_exit = new Button();
            btn_exit.Text = "Exit";
            btn_exit.SetBounds(512, 284, 100, 28);
            btn_exit.Click += new EventHandler(btn_exit_Click);
            this.Controls.AddRange(new Control[] { lv_SAPAssignment, btn_read, btn_exit });
            this.ClientSize = new System.Drawing.Size(630, 325);
            this.Name = "SAPAssignmentForm";
            this.Text = "SAP assignment";
            this.ResumeLayout(false);
        }
    }
}
