using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Tools
{
    /// <summary>
    /// "Data Import to FTP(EISP)" of the Tools menu (Other/IsShowImportFtpEispForm). MultiRead_ExportPDUForm
    /// lists its load profile items in config.ini [ImportEispFtpDataType] (Type_1..Type_Count, "OBIS__Name")
    /// and saves each read as SmartsetExportToEISP\XML_&lt;OBIS&gt;\&lt;MeterNo&gt;_&lt;yyyyMMddHHmmss&gt;_&lt;OBIS&gt;.xml,
    /// to be transferred to the FTP server before EISP imports them: this form lists those files by data
    /// type and uploads the ticked ones to the FTP address given.
    /// </summary>
    public class IvyImportFtpEispForm : Form
    {
        private ComboBox cb_DataType;
        private ListView lv_Files;
        private TextBox tx_FtpAddress;
        private TextBox tx_User;
        private TextBox tx_Password;
        private Button btn_Refresh;
        private Button btn_Import;
        private Button btn_Exit;
        private Label lb_Result;

        public IvyImportFtpEispForm()
        {
            InitializeComponent();
            LoadDataType();
        }

        /// <summary>
        /// The data types the export form wrote, as "OBIS__Name".
        /// </summary>
        private void LoadDataType()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                int count = ini.ReadInteger("ImportEispFtpDataType", "Type_Count", 0);
                for (int i = 1; i <= count; i++)
                {
                    string type = ini.ReadString("ImportEispFtpDataType", "Type_" + i.ToString(), "");
                    if (type.Contains("__"))
                    {
                        cb_DataType.Items.Add(type);
                    }
                }
                tx_FtpAddress.Text = ini.ReadString("ImportEispFtp", "Address", "");
                tx_User.Text = ini.ReadString("ImportEispFtp", "User", "");
            }
            finally
            {
                ini = null;
            }
            if (cb_DataType.Items.Count > 0)
            {
                cb_DataType.SelectedIndex = 0;
            }
            else
            {
                lb_Result.Text = "No data type: read and export with Multi Read(Export PDU) first.";
            }
        }

        private string SelectedObis()
        {
            string type = cb_DataType.SelectedItem as string;
            return type == null ? "" : type.Substring(0, type.IndexOf("__"));
        }

        /// <summary>
        /// The exported files of the chosen data type, with the meter number and the time their names carry.
        /// </summary>
        private void LoadFiles()
        {
            lv_Files.Items.Clear();
            string obis = SelectedObis();
            string path = Application.StartupPath + "\\SmartsetExportToEISP\\XML_" + obis;
            if (string.IsNullOrEmpty(obis) || !Directory.Exists(path))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(path, "*_" + obis + ".xml"))
            {
                string[] parts = Path.GetFileNameWithoutExtension(file).Split('_');
                ListViewItem item = new ListViewItem(Path.GetFileName(file));
                item.Tag = file;
                item.SubItems.Add(parts[0]);
                item.SubItems.Add(parts.Length > 2 ? parts[1] : "");
                item.SubItems.Add("");
                item.Checked = true;
                lv_Files.Items.Add(item);
            }
            lb_Result.Text = "Files:" + lv_Files.Items.Count.ToString();
        }

        private void cb_DataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadFiles();
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            LoadFiles();
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            string address = tx_FtpAddress.Text.Trim();
            if (string.IsNullOrEmpty(address))
            {
                MessageBox.Show("please input FTP address", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (!address.EndsWith("/"))
            {
                address += "/";
            }

            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                ini.WriteString("ImportEispFtp", "Address", tx_FtpAddress.Text.Trim());
                ini.WriteString("ImportEispFtp", "User", tx_User.Text.Trim());
            }
            finally
            {
                ini = null;
            }

            int succ = 0, fail = 0;
            btn_Import.Enabled = false;
            try
            {
                foreach (ListViewItem item in lv_Files.CheckedItems)
                {
                    try
                    {
                        Upload((string)item.Tag, address + item.Text);
                        item.SubItems[3].Text = Const.S_Succ;
                        succ++;
                    }
                    catch (Exception ex)
                    {
                        item.SubItems[3].Text = Const.S_Fail + ":" + ex.Message;
                        fail++;
                    }
                    Application.DoEvents();
                }
            }
            finally
            {
                btn_Import.Enabled = true;
            }
            lb_Result.Text = "Import to FTP " + Const.S_Succ + ":" + succ.ToString() + "  " + Const.S_Fail + ":" + fail.ToString();
        }

        private void Upload(string file, string uri)
        {
            WebRequest request = WebRequest.Create(uri);
            request.Method = WebRequestMethods.Ftp.UploadFile;
            request.Credentials = new NetworkCredential(tx_User.Text.Trim(), tx_Password.Text);
            byte[] data = File.ReadAllBytes(file);
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            request.GetResponse().Close();
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void InitializeComponent()
        {
            this.cb_DataType = new ComboBox();
            this.lv_Files = new ListView();
            this.tx_FtpAddress = new TextBox();
            this.tx_User = new TextBox();
            this.tx_Password = new TextBox();
            this.btn_Refresh = new Button();
            this.btn_Import = new Button();
            this.btn_Exit = new Button();
            this.lb_Result = new Label();
            this.SuspendLayout();

            this.Controls.Add(new Label { Text = "Data Type", Location = new System.Drawing.Point(12, 15), AutoSize = true });
            this.cb_DataType.Name = "cb_DataType";
            this.cb_DataType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_DataType.Location = new System.Drawing.Point(100, 12);
            this.cb_DataType.Size = new System.Drawing.Size(380, 21);
            this.cb_DataType.SelectedIndexChanged += new EventHandler(this.cb_DataType_SelectedIndexChanged);
            this.btn_Refresh.Name = "btn_Refresh";
            this.btn_Refresh.Text = "Refresh";
            this.btn_Refresh.Location = new System.Drawing.Point(490, 11);
            this.btn_Refresh.Size = new System.Drawing.Size(90, 23);
            this.btn_Refresh.Click += new EventHandler(this.btn_Refresh_Click);

            this.lv_Files.Name = "lv_Files";
            this.lv_Files.View = View.Details;
            this.lv_Files.CheckBoxes = true;
            this.lv_Files.FullRowSelect = true;
            this.lv_Files.Location = new System.Drawing.Point(12, 42);
            this.lv_Files.Size = new System.Drawing.Size(568, 220);
            this.lv_Files.Columns.Add("File", 230);
            this.lv_Files.Columns.Add("Meter No", 100);
            this.lv_Files.Columns.Add("Time", 110);
            this.lv_Files.Columns.Add("Result", 120);

            this.Controls.Add(new Label { Text = "FTP Address", Location = new System.Drawing.Point(12, 275), AutoSize = true });
            this.tx_FtpAddress.Name = "tx_FtpAddress";
            this.tx_FtpAddress.Location = new System.Drawing.Point(100, 272);
            this.tx_FtpAddress.Size = new System.Drawing.Size(480, 21);
            this.Controls.Add(new Label { Text = "User", Location = new System.Drawing.Point(12, 303), AutoSize = true });
            this.tx_User.Name = "tx_User";
            this.tx_User.Location = new System.Drawing.Point(100, 300);
            this.tx_User.Size = new System.Drawing.Size(180, 21);
            this.Controls.Add(new Label { Text = "Password", Location = new System.Drawing.Point(300, 303), AutoSize = true });
            this.tx_Password.Name = "tx_Password";
            this.tx_Password.PasswordChar = '*';
            this.tx_Password.Location = new System.Drawing.Point(400, 300);
            this.tx_Password.Size = new System.Drawing.Size(180, 21);

            this.lb_Result.Name = "lb_Result";
            this.lb_Result.Location = new System.Drawing.Point(12, 338);
            this.lb_Result.Size = new System.Drawing.Size(370, 21);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Text = "Import";
            this.btn_Import.Location = new System.Drawing.Point(390, 334);
            this.btn_Import.Size = new System.Drawing.Size(90, 25);
            this.btn_Import.Click += new EventHandler(this.btn_Import_Click);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.Location = new System.Drawing.Point(490, 334);
            this.btn_Exit.Size = new System.Drawing.Size(90, 25);
            this.btn_Exit.Click += new EventHandler(this.btn_Exit_Click);

            this.Controls.AddRange(new Control[] { this.cb_DataType, this.btn_Refresh, this.lv_Files, this.tx_FtpAddress, this.tx_User,
                this.tx_Password, this.lb_Result, this.btn_Import, this.btn_Exit });
            this.ClientSize = new System.Drawing.Size(592, 370);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Text = "Data Import to FTP(EISP)";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
