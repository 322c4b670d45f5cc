using System;
using System.IO;
using System.Windows.Forms;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The Tools menu's log tool of the simple Ivy edition ("Logs Operate"). It gets no connection: it reads the
    /// key operation logs that edition keeps (Global.SaveIvySimpleLog: one hidden file a day,
    /// logs\OperateLogs\yyyyMMdd.enc, each line AES128-encrypted): lists the days and shows the picked one's
    /// lines decrypted. They are kept against faked records, so it deletes none.
    /// </summary>
    public class LogOperate : Form
    {
        private ListView lv_Logs;
        private RichTextBox rtb_Log;
        private Button btn_Refresh;
        private Button btn_Exit;

        public LogOperate()
        {
            InitializeComponent();
            LoadLogs();
        }

        private string LogPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "logs\\OperateLogs"; }
        }

        private void LoadLogs()
        {
            lv_Logs.Items.Clear();
            rtb_Log.Clear();
            if (!Directory.Exists(LogPath))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(LogPath, "*.enc"))
            {
                FileInfo info = new FileInfo(file);
                ListViewItem item = new ListViewItem(Path.GetFileNameWithoutExtension(file));
                item.Tag = file;
                item.SubItems.Add(File.ReadAllLines(file).Length.ToString());
                item.SubItems.Add(info.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss"));
                lv_Logs.Items.Add(item);
            }
        }

        private void lv_Logs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_Logs.SelectedItems.Count > 0)
            {
                try
                {
                    rtb_Log.Clear();
                    foreach (string line in File.ReadAllLines((string)lv_Logs.SelectedItems[0].Tag))
                    {
                        if (!string.IsNullOrEmpty(line))
                        {
                            rtb_Log.AppendText(EncryDecryLib.EncryDecry.AES128Decrypt(line) + "\r\n");
                        }
                    }
                }
                catch (Exception ex)
                {
                    rtb_Log.Text = ex.Message;
                }
            }
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            LoadLogs();
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lv_Logs = new ListView();
            this.rtb_Log = new RichTextBox();
            this.btn_Refresh = new Button();
            this.btn_Exit = new Button();
            this.SuspendLayout();

            this.lv_Logs.Name = "lv_Logs";
            this.lv_Logs.View = View.Details;
            this.lv_Logs.FullRowSelect = true;
            this.lv_Logs.MultiSelect = false;
            this.lv_Logs.Location = new System.Drawing.Point(12, 12);
            this.lv_Logs.Size = new System.Drawing.Size(560, 180);
            this.lv_Logs.Columns.Add("Date", 200);
            this.lv_Logs.Columns.Add("Records", 120);
            this.lv_Logs.Columns.Add("Last Write", 200);
            this.lv_Logs.SelectedIndexChanged += new EventHandler(this.lv_Logs_SelectedIndexChanged);

            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Location = new System.Drawing.Point(12, 200);
            this.rtb_Log.Size = new System.Drawing.Size(560, 220);

            Button[] buttons = { this.btn_Refresh, this.btn_Exit };
            string[] texts = { "Refresh", "Exit" };
            EventHandler[] clicks = { this.btn_Refresh_Click, this.btn_Exit_Click };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Name = "btn_" + texts[i];
                buttons[i].Text = texts[i];
                buttons[i].Location = new System.Drawing.Point(405 + i * 87, 430);
                buttons[i].Size = new System.Drawing.Size(80, 25);
                buttons[i].Click += clicks[i];
            }

            this.Controls.AddRange(new Control[] { this.lv_Logs, this.rtb_Log });
            this.Controls.AddRange(buttons);
            this.ClientSize = new System.Drawing.Size(584, 465);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Text = "Logs Operate";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
