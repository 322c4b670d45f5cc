/*
 * Windows Forms page that reads a fixed list of DLMS objects from a meter and can export them to
 * an Excel file. On load it queries the t_main_object and t_attr_object tables and joins each
 * attribute row to its main object by main_id. Each pair whose class id passes IsIDinArray becomes
 * a DataItem kept in items_list. The ReadAll button runs ReadMeter on the UI thread, which reads
 * the items in order through the DLMSOperator given to the constructor, fills the list view and
 * can export it. The Stop button sets is_stop, which the loop polls after each item, and the
 * export folder is kept in the config INI file under section CetusPath.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BLL;
using DAL;
using Excel = Microsoft.Office.Interop.Excel;
using System.Drawing;
using System.IO;
using Melsazo.DLMS;
using Melsazo;

namespace SmartSet.Forms.Configure.Cetus
{
    /// <summary>
    /// Row of the t_main_object table. CetusReadAll_Load fills it by column position (0 id, 1 name,
    /// 2 class id, 3 OBIS), so the table's column order must match.
    /// </summary>
    public class t_main_object
    {
        public int id { get; set; }
        public string object_name { get; set; }
        public int class_id { get; set; }
        public string obis { get; set; }
    }

    /// <summary>
    /// Row of the t_attr_object table, filled by column positions 0 to 6 in this property order.
    /// attr_id is text and goes through Convert.ToInt32 when a DataItem is built, so a non-numeric
    /// value throws during load.
    /// </summary>
    public class t_attr_object
    {
        public int id { get; set; }
        public string attr_name { get; set; }
        public string attr_id { get; set; }
        public string attr_type { get; set; }
        public int len { get; set; }
        public int main_id { get; set; }
        public string array_table { get; set; }
    }

    public class CetusReadAll : Common.Forms.BasicForm
    {
        /// <summary>
        /// main_list and attr_list are rebuilt from the database on each load; items_list holds the
        /// joined DataItems that ReadMeter walks.
        /// </summary>
        private List<t_main_object> main_list = new List<t_main_object>();
        private List<t_attr_object> attr_list = new List<t_attr_object>();
        private List<SmartSet.Forms.Read.DataItem> items_list = new List<SmartSet.Forms.Read.DataItem>();

        /// <summary>
        /// Set only by the two-argument constructor. ReadMeter needs both, since it assigns
        /// delegates on meter and passes dlmsoper to each read.
        /// </summary>
        private DLMSOperator dlmsoper = null;
        protected MeterClass meter = null;
        /// <summary>
        /// Set by the Stop button and polled by ReadMeter after each item; buttonReadAll_Click
        /// clears it both before and after a run.
        /// </summary>
        bool is_stop = false;
        private string excel_path = "";

        /// <summary>
        /// Holds the result of the item with OBIS 0.0.96.1.0.255 in the latest run and is used as
        /// the export file name prefix. It is reset to "InvalidNO" at the start of each run.
        /// </summary>
        private string str_curno = "";

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonReadAll;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tabControlCetus;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.CheckBox checkBoxIsSave;
        
        public CetusReadAll()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the config INI at Global.ConfigIniFilePath on every call; only buttonBrowse_Click
        /// uses it, to remember the export folder.
        /// </summary>
        private void SetStringToIni(string sect, string ident, string v)
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                inifile.WriteString(sect, ident, v);
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Returns an empty string when the key is absent, which CetusReadAll_Load treats as no
        /// saved folder.
        /// </summary>
        private string GetStringFromIni(string sect, string ident)
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return inifile.ReadString(sect, ident, "");
            }
            finally
            {
                inifile = null;
            }
        }


        public CetusReadAll(DLMSOperator _dlmsoper, MeterClass _meter)
        {
            InitializeComponent();

            dlmsoper = _dlmsoper;
            meter = _meter;
        }

        /// <summary>
        /// Opens a new DBAccess for each query and closes it in finally. Returns null when the
        /// connection does not open or the query throws, so callers must check for null.
        /// </summary>
        private DataSet GetCetusData(string sqlstr,string name)
        {
            DBAccess dbaccess = new DBAccess();
            DataSet ds = null;
            try
            {
                if (dbaccess.Open())
                {
                    ds = dbaccess.GetDataSetBySQL(sqlstr, name);
                }
            }
            catch
            {
                ds = null;
            }finally
            {
                if (dbaccess.isOpened)
                    dbaccess.Close();
            }
            return ds;
        }

        /// <summary>
        /// Decides which main objects become readable items; objects whose class id is outside this
        /// set are dropped at load.
        /// </summary>
        private bool IsIDinArray(int id)
        {
            switch (id)
            {
                case (int)en_class_id.Array_7K1:
                case (int)en_class_id.Array:
                case (int)en_class_id.Array_3K1:
                case (int)en_class_id.Array_3K3:
                case 8:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// An empty, null or unlisted type string yields RegisterType.Undefined.
        /// </summary>
        private RegisterType GetTypeByString(string s)
        {
            RegisterType type = RegisterType.Undefined;
            if (!string.IsNullOrEmpty(s))
            { 
                // Matching is exact and case-sensitive.
                switch(s)
                {
                    case "long":
                        type = RegisterType.Long;
                        break;
                    case "unsigned":
                        type = RegisterType.Unsigned;
                        break;
                    case "date_time":
                        type = RegisterType.DateTime;
                        break;
                    case "integer":
                        type = RegisterType.Integer;
                        break;
                    case "boolean":
                        type = RegisterType.Bool;
                        break;
                    case "enum":
                        type = RegisterType.Enum;
                        break;
                    case "octet-string":
                        type = RegisterType.OctetString;
                        break;
                    case "long-unsigned":
                        type = RegisterType.LongUnsigned;
                        break;
                    case "double-long-unsigned":
                       type = RegisterType.DoubleLongUnsigned;
                       break;
                }
            }
            return type;
        }

        private void CetusReadAll_Load(object sender, EventArgs e)
        {
            // The folder saved by buttonBrowse_Click is used first; without one, the application
            // base directory is used.
            excel_path = GetStringFromIni("CetusPath", "path");
            if (string.IsNullOrEmpty(excel_path))
            {
                excel_path = AppDomain.CurrentDomain.BaseDirectory.ToString();
            }
            textBoxPath.Text = excel_path;

            main_list.Clear();
            attr_list.Clear();
            items_list.Clear();
            DataSet ds_main = GetCetusData("select * from t_main_object", "t_main_object");
            DataSet ds_attr = GetCetusData("select * from t_attr_object", "t_attr_object");
            // If either query failed, all three lists stay empty and ReadAll reads nothing.
            if (ds_main != null && ds_attr != null)
            {
                DataTable main_table = ds_main.Tables[0];
                DataTable attr_table = ds_attr.Tables[0];
                int count = 0;
                count = main_table.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    t_main_object list_item = new t_main_object();
                    list_item.id = Convert.ToInt32(main_table.Rows[i][0]);
                    list_item.object_name = main_table.Rows[i][1].ToString();
                    list_item.class_id = Convert.ToInt32(main_table.Rows[i][2]);
                    list_item.obis = main_table.Rows[i][3].ToString();
                    main_list.Add(list_item);
                }

                count = attr_table.Rows.Count;
                for (int i = 0; i < count; i++)
                {
                    t_attr_object attr_list_item = new t_attr_object();
                    attr_list_item.id = Convert.ToInt32(attr_table.Rows[i][0]);
                    attr_list_item.attr_name = attr_table.Rows[i][1].ToString();
                    attr_list_item.attr_id = attr_table.Rows[i][2].ToString();
                    attr_list_item.attr_type = attr_table.Rows[i][3].ToString();
                    attr_list_item.len = Convert.ToInt32(attr_table.Rows[i][4]);
                    attr_list_item.main_id = Convert.ToInt32(attr_table.Rows[i][5]);
                    attr_list_item.array_table = attr_table.Rows[i][6].ToString();
                    attr_list.Add(attr_list_item);
                }

                // Nested-loop join: each attribute is compared with every main object. An
                // attribute whose main_id matches no object, or whose object fails IsIDinArray,
                // yields no item. Items keep attribute-table order.
                foreach (t_attr_object attr_item in attr_list)
                {
                    foreach (t_main_object main_item in main_list)
                    {
                        if (attr_item.main_id == main_item.id)
                        {
                            if (IsIDinArray(main_item.class_id))
                            {
                                SmartSet.Forms.Read.DataItem d = new SmartSet.Forms.Read.DataItem(attr_item.attr_name, 
                                    main_item.obis, main_item.class_id, Convert.ToInt32(attr_item.attr_id), GetTypeByString(attr_item.attr_type), "--");
                                d.ClassName = main_item.object_name;
                                // This exact string test is separate from GetTypeByString, so it
                                // must be kept in step with the "octet-string" case there.
                                if(attr_item.attr_type=="octet-string")
                                {
                                    d.NeedConvert = true;
                                }
                                items_list.Add(d);
                            }
                        }
                    }
                }
            }
        }

        private void ReadMeter()
        {
            int i = 1;
            int rate = 0;

            // Sends progress reports from the meter and its basic status object to this form's
            // handler before any read starts.
            meter.meterbasicstatus.onDelegateProgress = this.onDelegateProgress;
            meter.onDelegateProgress = this.onDelegateProgress;

            int count = items_list.Count;

            // Clearing here means each run shows and exports only its own rows.
            listView1.Items.Clear();
            str_curno = "InvalidNO";

            foreach (SmartSet.Forms.Read.DataItem item in items_list)
            {
                ShowStatusText("Reading: " + item.ClassName, en_state.en_tip);
                item.Read(dlmsoper, true);
                ListViewItem list_item = new ListViewItem();
                list_item.Text = i.ToString();
                list_item.SubItems.Add(item.ClassName);
                list_item.SubItems.Add(item.Name);
                list_item.SubItems.Add(item.Result);
                list_item.SubItems.Add(item.OBIS);
                list_item.SubItems.Add(item.ClassID.ToString());
                list_item.SubItems.Add(item.Attribute.ToString());
                // The result for this OBIS becomes the file name prefix. If no item has it, or the
                // loop stops before reaching it, the name keeps InvalidNO.
                if(item.OBIS.Trim()=="0.0.96.1.0.255")
                {
                    str_curno = item.Result;
                }
                // Progress is computed before the increment, so with 4 items the bar shows 0, 25,
                // 50 and 75. count is at least 1 here because the loop body only runs when items
                // exist.
                rate = (i - 1) * 100 / count;
                i++;

                listView1.Items.Add(list_item);
                UpdateProgress(rate);
                // Reading runs on the UI thread. DoEvents lets the list repaint and a Stop click
                // run, which is how is_stop can change in the middle of the loop.
                Application.DoEvents();
                if (is_stop)
                {
                    break;
                }
            }
            // The export also runs after a stop and saves whatever rows were read.
            if(checkBoxIsSave.Checked)
            {
                ShowStatusText("Save to Excel...", en_state.en_tip);
                SmartSet.Forms.Read.ExportExcelClass export = new SmartSet.Forms.Read.ExportExcelClass(this.onDelegateProgress);
                string path = this.textBoxPath.Text.Trim();
                // Adds a trailing backslash before building "<folder>\<str_curno>(yyyy-MM-dd
                // HHmmss).xls". The path is not empty here, because the caller's Directory.Exists
                // check fails on empty text.
                if (path.Substring(path.Length - 1, 1) != @"\")
                    path += @"\";
                string savepath = path + str_curno + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xls";
                export.ExportListView(listView1, savepath, 15);
            }
        }

        /// <summary>
        /// The folder check runs even when saving is unchecked, so a missing folder blocks the read
        /// as well. Exceptions from ReadMeter go to the status bar, and finally resets is_stop and
        /// calls Global.End whether the run ends, stops or fails.
        /// </summary>
        private void buttonReadAll_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                is_stop = false;
                if (!Directory.Exists(textBoxPath.Text))
                {
                    ShowStatusText(textBoxPath.Text+" not exist", en_state.en_error);
                    return;
                }
                ShowStatusText("Reading...", en_state.en_tip);
                ReadMeter();
                ShowStatusText("End", en_state.en_normal);
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                is_stop = false;
                Global.End((Button)sender, this);
            }
        }

        private void buttonStop_Click(object sender, EventArgs e)
        {
            is_stop = true;
        }

        /// <summary>
        /// The path box and browse button are usable only while saving is checked; the designer
        /// starts the box checked.
        /// </summary>
        private void checkBoxIsSave_CheckedChanged(object sender, EventArgs e)
        {
            if(checkBoxIsSave.Checked)
            {
                textBoxPath.Enabled = true;
                buttonBrowse.Enabled = true;
            }
            else
            {
                textBoxPath.Enabled = false;
                buttonBrowse.Enabled = false;
            }
        }

        /// <summary>
        /// A chosen folder is written to the INI right away, so the next load restores it;
        /// cancelling the dialog changes nothing.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                textBoxPath.Text = dialog.SelectedPath;
                SetStringToIni("CetusPath", "path", textBoxPath.Text);
            }
        }

        private void CetusReadAll_FormClosing(object sender, FormClosingEventArgs e)
        {
           
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The list view columns are NO, Class, Name, Value, OBIS, ClassID and
        /// Attribute, in the same order as the sub-items ReadMeter adds.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.checkBoxIsSave = new System.Windows.Forms.CheckBox();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonReadAll = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControlCetus = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControlCetus.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.buttonBrowse);
            this.panel1.Controls.Add(this.textBoxPath);
            this.panel1.Controls.Add(this.checkBoxIsSave);
            this.panel1.Controls.Add(this.buttonStop);
            this.panel1.Controls.Add(this.buttonReadAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 536);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 57);
            this.panel1.TabIndex = 0;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(393, 20);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(31, 23);
            this.buttonBrowse.TabIndex = 4;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(116, 21);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(271, 22);
            this.textBoxPath.TabIndex = 3;
            // 
            // checkBoxIsSave
            // 
            this.checkBoxIsSave.AutoSize = true;
            this.checkBoxIsSave.Checked = true;
            this.checkBoxIsSave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxIsSave.Location = new System.Drawing.Point(3, 23);
            this.checkBoxIsSave.Name = "checkBoxIsSave";
            this.checkBoxIsSave.Size = new System.Drawing.Size(110, 20);
            this.checkBoxIsSave.TabIndex = 2;
            this.checkBoxIsSave.Text = "Save To Excel";
            this.checkBoxIsSave.UseVisualStyleBackColor = true;
            this.checkBoxIsSave.CheckedChanged += new System.EventHandler(this.checkBoxIsSave_CheckedChanged);
            // 
            // buttonStop
            // 
            this.buttonStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonStop.Location = new System.Drawing.Point(553, 5);
            this.buttonStop.Name = "buttonStop";
            this.buttonStop.Size = new System.Drawing.Size(75, 40);
            this.buttonStop.TabIndex = 1;
            this.buttonStop.Text = "Stop";
            this.buttonStop.UseVisualStyleBackColor = true;
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
            // 
            // buttonReadAll
            // 
            this.buttonReadAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReadAll.Location = new System.Drawing.Point(463, 5);
            this.buttonReadAll.Name = "buttonReadAll";
            this.buttonReadAll.Size = new System.Drawing.Size(75, 40);
            this.buttonReadAll.TabIndex = 0;
            this.buttonReadAll.Text = "ReadAll";
            this.buttonReadAll.UseVisualStyleBackColor = true;
            this.buttonReadAll.Click += new System.EventHandler(this.buttonReadAll_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControlCetus);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 536);
            this.panel2.TabIndex = 1;
            // 
            // tabControlCetus
            // 
            this.tabControlCetus.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControlCetus.Controls.Add(this.tabPage1);
            this.tabControlCetus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlCetus.Location = new System.Drawing.Point(0, 0);
            this.tabControlCetus.Margin = new System.Windows.Forms.Padding(4);
            this.tabControlCetus.Name = "tabControlCetus";
            this.tabControlCetus.SelectedIndex = 0;
            this.tabControlCetus.Size = new System.Drawing.Size(642, 536);
            this.tabControlCetus.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listView1);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(634, 504);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Normal";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Location = new System.Drawing.Point(3, 3);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(628, 498);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "NO";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Class";
            this.columnHeader2.Width = 120;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Name";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "OBIS";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ClassID";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Attribute";
            // 
            // CetusReadAll
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 593);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CetusReadAll";
            this.Text = "CetusReadAll";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CetusReadAll_FormClosing);
            this.Load += new System.EventHandler(this.CetusReadAll_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.tabControlCetus.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
