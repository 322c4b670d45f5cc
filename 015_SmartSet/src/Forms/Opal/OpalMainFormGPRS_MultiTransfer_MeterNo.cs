using System;
using System.Windows.Forms;
using DAL;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// History of the batch transfers: for the meter number typed in, the result recorded in the
    /// database (-1 failed, 0 not done, 1 done) and when.
    /// </summary>
    public class OpalMainFormGPRS_MultiTransfer_MeterNo : Form
    {
        private readonly TextBox txt_MeterNo = new TextBox { Name = "txt_MeterNo", Location = new System.Drawing.Point(100, 12), Width = 200 };
        private readonly ListView lv_History = new ListView { Name = "lv_History", Location = new System.Drawing.Point(12, 44), Size = new System.Drawing.Size(460, 300), View = View.Details, FullRowSelect = true, GridLines = true };

        public OpalMainFormGPRS_MultiTransfer_MeterNo()
        {
            Text = "Transfer history";
            StartPosition = FormStartPosition.CenterParent;
            Button btn_Query = new Button { Name = "btn_Query", Text = "Query", Location = new System.Drawing.Point(310, 10) };
            btn_Query.Click += btn_Query_Click;
            lv_History.Columns.Add("Meter No.", 160);
            lv_History.Columns.Add("Result", 120);
            lv_History.Columns.Add("Last time", 160);
            Controls.Add(new Label { Text = "Meter No.", Location = new System.Drawing.Point(12, 15), AutoSize = true });
            Controls.Add(txt_MeterNo);
            Controls.Add(btn_Query);
            Controls.Add(lv_History);
            AcceptButton = btn_Query;
            ClientSize = new System.Drawing.Size(484, 356);
        }

        private void btn_Query_Click(object sender, EventArgs e)
        {
            lv_History.Items.Clear();
            foreach (Struct_MultiTransfer_MeterNoInfo info in AccessDB.GetInstance().Query_MultiTransfer_MeterNoInfo(txt_MeterNo.Text.Trim()))
            {
                ListViewItem item = new ListViewItem(info.MeterNo);
                item.SubItems.Add(info.iTransferRlt == 1 ? "Success" : info.iTransferRlt == -1 ? "Fail" : "Not done");
                item.SubItems.Add(info.LastTime);
                lv_History.Items.Add(item);
            }
        }
    }
}
