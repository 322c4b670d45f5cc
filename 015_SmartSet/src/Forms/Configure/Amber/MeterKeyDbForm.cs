using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure.Amber
{
    /// <summary>
    /// Stores a meter's keys (HLS, authentication, encryption and master key) in the SmartSet
    /// database's key table, for meterNo (empty for the global keys). A key is at most KeyLength
    /// characters.
    /// </summary>
    public class MeterKeyDbForm : Form
    {
        public string meterNo = "";
        protected readonly TextBox tb_MeterNo = new TextBox();
        protected readonly TextBox tb_HlsKey = new TextBox();
        protected readonly TextBox tb_AKey = new TextBox();
        protected readonly TextBox tb_EKey = new TextBox();
        protected readonly TextBox tb_MasterKey = new TextBox();

        public MeterKeyDbForm() : this(16) { }

        protected MeterKeyDbForm(int keyLength)
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(440, 200);
            string[] labels = { "Meter No.", "HLS key", "Authentication key", "Encryption key", "Master key" };
            TextBox[] boxes = { tb_MeterNo, tb_HlsKey, tb_AKey, tb_EKey, tb_MasterKey };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Left = 10, Top = 13 + i * 28, Width = 130 });
                boxes[i].SetBounds(145, 10 + i * 28, 285, 20);
                if (i > 0)
                    boxes[i].MaxLength = keyLength;
                Controls.Add(boxes[i]);
            }
            tb_MeterNo.ReadOnly = true;
            Button ok = new Button { Text = "Save", Left = 260, Top = 160, Width = 80 };
            Button cancel = new Button { Text = "Cancel", Left = 350, Top = 160, Width = 80, DialogResult = DialogResult.Cancel };
            ok.Click += btn_Save_Click;
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { ok, cancel });
            Load += (s, e) => tb_MeterNo.Text = meterNo;
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            Global.InitDbInstance();
            if (MeterKey.GetInstance(Global.dbaccess).SaveKeyToDB(meterNo ?? "", tb_HlsKey.Text, tb_AKey.Text, tb_EKey.Text, tb_MasterKey.Text))
                DialogResult = DialogResult.OK;
            else
                SmartSet.Common.Forms.DialogForm.Msg("Save key " + Const.S_Fail);
        }
    }
}
