using System;
using System.Data;
using System.Windows.Forms;
using DAL;
using OleDbSqlite;

namespace SmartSet.Tools
{
    /// <summary>
    /// History of the meter keys set (tb_Beryl06SetMeterKeyLog): who set a key of which client
    /// address on which meter, with what result and when; the key values are not shown. The
    /// meter number typed in filters the list (part of the number is enough).
    /// </summary>
    public class Beryl06SetMeterKeyHistoryLogForm : Form
    {
        private readonly TextBox txt_MeterNo = new TextBox { Name = "txt_MeterNo", Location = new System.Drawing.Point(100, 12), Width = 200 };
        private readonly DataGridView dgv_Log = new DataGridView { Name = "dgv_Log", Location = new System.Drawing.Point(12, 44), Size = new System.Drawing.Size(660, 360), ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Beryl06SetMeterKeyHistoryLogForm()
        {
            Text = "Set meter key history";
            StartPosition = FormStartPosition.CenterParent;
            Button btn_Query = new Button { Name = "btn_Query", Text = "Query", Location = new System.Drawing.Point(310, 10) };
            btn_Query.Click += (s, e) => Query();
            Controls.Add(new Label { Text = "Meter No.", Location = new System.Drawing.Point(12, 15), AutoSize = true });
            Controls.Add(txt_MeterNo);
            Controls.Add(btn_Query);
            Controls.Add(dgv_Log);
            AcceptButton = btn_Query;
            ClientSize = new System.Drawing.Size(684, 416);
            Load += (s, e) => Query();
        }

        private void Query()
        {
            OleDbParameter meterNo = new OleDbParameter("@MeterNo", OleDbType.VarWChar) { Value = "%" + txt_MeterNo.Text.Trim() + "%" };
            DataSet ds = AccessDB.GetInstance().GetDataSetBySQL("Select UserName, MeterNo, KeyClientMacAddr, Result, DTime from tb_Beryl06SetMeterKeyLog where MeterNo like @MeterNo order by DTime desc",
                "tb_Beryl06SetMeterKeyLog", new IDataParameter[] { meterNo });
            dgv_Log.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }
    }
}
