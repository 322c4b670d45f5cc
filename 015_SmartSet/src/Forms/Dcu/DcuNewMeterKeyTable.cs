/*
 * A tab page for editing a grid of DCU meter key entries, loading and saving them as .xls files,
 * and writing each row to the DCU over the DLMS link. The Set button starts a background thread
 * that walks the rows one by one. For each row it returns to the UI thread, turns the row's nine
 * cells into a Structure XML element and sends it with WriteDcuManufacture, using the OBIS code
 * and attribute taken from the DataClass. Each row is then coloured green or red according to the
 * result. Import and export map the grid's nine columns by position, and Global.Start/End bracket
 * the Set and Export operations on their buttons.
 */
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace SmartSet.Forms.Dcu
{
    public class DcuNewMeterKeyTable : TabPageForm
    {
        /// <summary>
        /// DLMS link used by Set. Only the two-argument constructor assigns this field and
        /// DataClass, and Set reads both.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Supplies the OBIS code (converted by OBISCode2Hex) and the attribute id that every row's
        /// write targets.
        /// </summary>
        private DataClass DataClass;
        public string Obis = "000015000BFF";//default Obis
        public DcuNewMeterKeyTable()
        {
            InitializeComponent();
        }
        public DcuNewMeterKeyTable(BLL.DLMSOperator dlms, DataClass dataclass)
        {
            InitializeComponent();
            dlmsOper = dlms;
            this.DataClass = dataclass;
        }
        private void btn_read_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Kept on the form so the exit button can abort a write run that is in progress.
        /// </summary>
        Thread SetThread;
        /// <summary>
        /// Global.Start marks the operation as begun on the button. The row loop runs on a
        /// background thread so the form stays responsive and the thread cannot keep the process
        /// alive. Global.End is called from that thread once the loop ends.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            SetThread = new Thread(SetThreadMethod);
            SetThread.IsBackground = true;
            SetThread.Start();
        }
        /// <summary>
        /// Each row is handled inside dataGridView1.Invoke, so reading the cells, the DLMS write in
        /// Set and the recolouring all run on the UI thread. The background thread only steps
        /// through the rows in order.
        /// </summary>
        private void SetThreadMethod()
        {
            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                // Reset for each row so that a skipped row is not coloured by the previous row's
                // outcome.
                var result = false;
                this.dataGridView1.Invoke(new Action(() =>
                {
                    // string.Format turns a null cell into "", so a null and a blank device name
                    // both skip the write. A skipped row keeps result false and is coloured red.
                    if (!string.IsNullOrEmpty((string.Format("{0}", this.dataGridView1.Rows[i].Cells[0].Value))))
                    {
                        result = Set(i);
                    }
                    this.dataGridView1.Rows[i].DefaultCellStyle = new DataGridViewCellStyle() { ForeColor = result ? Color.Green : Color.Red };

                }));
            }
            // Reached after the last row. Global.End touches the button, so it is marshalled to
            // the UI thread.
            this.btn_Set.Invoke(new Action(() =>
            {
                Global.End(btn_Set, this);

            }));
        }
        /// <summary>
        /// Points the shared ClassData at DataClass's object and builds a Structure element from
        /// cells 0–8 in order, then sends its OuterXml. Returns true only when the write reports
        /// success. An unrecognised key type, a failed write or any exception shows a status
        /// message and returns false.
        /// </summary>
        private bool Set(int index)
        {
            // The OBIS code and attribute are reapplied on every call, so each write targets
            // DataClass's object whatever the shared ClassData held before.
            try
            {
                ((ClassBase)dlmsOper.GetClassDLMS._classDLMS.ClassData).OBISCode = Common.Common.OBISCode2Hex(this.DataClass.oBis);
                ((ClassBase)dlmsOper.GetClassDLMS._classDLMS.ClassData).AttributeID = this.DataClass.AttributeId;

                XmlDocument xmldoc = new XmlDocument();
                XmlElement xmlelem = xmldoc.CreateElement("Structure");
                XmlAttribute xmlattr;
                xmlattr = xmldoc.CreateAttribute("Qty");
                // Qty is the child count as four hex digits: 9 becomes "0009". It must match the
                // nine elements appended below.
                xmlattr.Value = (9).ToString("X4");
                xmlelem.SetAttributeNode(xmlattr);
                //obj 1
                XmlElement node = xmldoc.CreateElement("OctetString");
                xmlattr = xmldoc.CreateAttribute("Value");
                // The logical device name goes through Global.StringToOctetString, while the three
                // key cells (6–8) are copied as typed.
                xmlattr.Value = Global.StringToOctetString(string.Format("{0}", this.dataGridView1.Rows[index].Cells[0].Value));
                node.SetAttributeNode(xmlattr);
                xmlelem.AppendChild(node);
                //obj 2
                node = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                int setKeyType = 0;
                var selectKeyType = string.Format("{0}", this.dataGridView1.Rows[index].Cells[1].Value);
                // Maps the Key Type combo text to its unsigned code, e.g. "the download client
                // key" gives 17. These strings must match Column2's Items exactly. Any other text,
                // including an empty cell, ends the row before anything is sent.
                switch (selectKeyType)
                {
                    case "the read and write client key":
                        setKeyType = 16;
                        break;
                    case "the download client key":
                        setKeyType = 17;
                        break;
                    case "the pre_connect client key":
                        setKeyType = 18;
                        break;
                    default:
                        ShowStatusText("Unrecognized meter key", en_state.en_warning);
                        return false;
                }
                xmlattr.Value = UsefulFunction.GetObjValueString(setKeyType, RegisterType.Unsigned);
                node.SetAttributeNode(xmlattr);
                xmlelem.AppendChild(node);
                //obj 3
                node = xmldoc.CreateElement("LongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                // Device Upid is encoded as LongUnsigned. Client address, application context id
                // and authentication mechanism id follow as Unsigned, all through
                // GetObjValueString.
                xmlattr.Value = UsefulFunction.GetObjValueString(string.Format("{0}", this.dataGridView1.Rows[index].Cells[2].Value), RegisterType.LongUnsigned);
                node.SetAttributeNode(xmlattr);
                xmlelem.AppendChild(node);
                //obj 4
                node = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = UsefulFunction.GetObjValueString(string.Format("{0}", this.dataGridView1.Rows[index].Cells[3].Value), RegisterType.Unsigned);
                node.SetAttributeNode(xmlattr);
                xmlelem.AppendChild(node);
                //obj 5
                node = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = UsefulFunction.GetObjValueString(string.Format("{0}", this.dataGridView1.Rows[index].Cells[4].Value), RegisterType.Unsigned);
                node.SetAttributeNode(xmlattr);
                xmlelem.AppendChild(node);
                //obj 6
                node = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = UsefulFunction.GetObjValueString(string.Format("{0}", this.dataGridView1.Rows[index].Cells[5].Value), RegisterType.Unsigned);
                node.SetAttributeNode(xmlattr);
                xmlelem.AppendChild(node);
                //obj 7
                node = xmldoc.CreateElement("OctetString");
                xmlattr = xmldoc.CreateAttribute("Value");
                // The key cells are placed into the XML verbatim, so the grid must already hold
                // them in the form WriteDcuManufacture expects.
                xmlattr.Value = string.Format("{0}", this.dataGridView1.Rows[index].Cells[6].Value);
                node.SetAttributeNode(xmlattr);
                xmlelem.AppendChild(node);
                //obj 8
                node = xmldoc.CreateElement("OctetString");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = string.Format("{0}", this.dataGridView1.Rows[index].Cells[7].Value);
                node.SetAttributeNode(xmlattr);
                xmlelem.AppendChild(node);
                //obj 9
                node = xmldoc.CreateElement("OctetString");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = string.Format("{0}", this.dataGridView1.Rows[index].Cells[8].Value);
                node.SetAttributeNode(xmlattr);
                xmlelem.AppendChild(node);

                // Success falls through to the final return true. Failure returns false here so
                // the row turns red.
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture(xmlelem.OuterXml))
                {
                    ShowStatusText("Set Success", en_state.en_normal);

                }
                else
                {
                    ShowStatusText("Set Fail", en_state.en_warning);
                    return false;
                }
            }
            catch (Exception E)
            {
                // Catches any exception raised while building or sending the structure and shows
                // its message in the status text.
                ShowStatusText("Set Fail:" + E.Message, en_state.en_warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// A cancelled dialog leaves the grid untouched. Once a file is chosen, the grid is cleared
        /// before the column check, so a file with fewer than nine columns leaves the grid empty
        /// after the error message.
        /// </summary>
        private void bt_Import_Click(object sender, EventArgs e)
        {
                string filename = "";
                using (OpenFileDialog fd = new OpenFileDialog())
                {
                    fd.Filter = ".xls|*.xls";
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        filename = fd.FileName;
                    }
                }
                if (string.IsNullOrEmpty(filename))
                {
                    return;
                }
                this.dataGridView1.Rows.Clear();
                System.Data.DataTable dt = NPOIExportExcel.ReadExcel(filename);
                if (dt.Columns.Count < 9)
                {
                    MessageBox.Show("Excel format error!");
                    return;
                }
                // Starting at 1 means the table's first row is never copied. Columns beyond the
                // ninth are ignored.
                for (int i = 1; i < dt.Rows.Count; i++)
                {
                    this.dataGridView1.Rows.Add(new string[]{
                         dt.Rows[i][0].ToString(),
                        dt.Rows[i][1].ToString(),
                dt.Rows[i][2].ToString(),
                        dt.Rows[i][3].ToString(),
                        dt.Rows[i][4].ToString(),
                            dt.Rows[i][5].ToString(),
                        dt.Rows[i][6].ToString(),
                        dt.Rows[i][7].ToString(),
                        dt.Rows[i][8].ToString()
                    });

                }
        }

        /// <summary>
        /// Builds a DataTable with one column per grid header and one row per grid row, formatting
        /// every cell as text ("" for null), and writes it to sheet "MeterKeys". A cancelled dialog
        /// returns early, but the finally block still calls Global.End. Errors are shown in the
        /// status bar.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                string filename = "";
                using (SaveFileDialog fd = new SaveFileDialog())
                {

                    fd.FileName = "CamelDcuMeterKeyLists";
                    fd.Filter = ".xls|*.xls";
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        filename = fd.FileName;
                    }
                }
                if (string.IsNullOrEmpty(filename))
                {
                    return;
                }
                var dtTemp = new System.Data.DataTable("CamelDcuMeterKeyLists");
                foreach (DataGridViewColumn dc in this.dataGridView1.Columns)
                {
                    dtTemp.Columns.Add(dc.HeaderText);
                }
                foreach (DataGridViewRow dr in this.dataGridView1.Rows)
                {
                    var arr = new List<string>();
                    foreach (DataGridViewCell item in dr.Cells)
                    {
                        arr.Add(string.Format("{0}", item.Value));
                    }
                    dtTemp.Rows.Add(arr.ToArray());
                }
                NPOIExportExcel.WriteToExcel(dtTemp, filename, "MeterKeys");

                this.ShowStatusText(filename + " export OK");
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Stops a running write loop. Nothing happens if Set was never pressed.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (this.SetThread != null)
            {
                this.SetThread.Abort();
            }
        }

        private IContainer components;
        private Button bt_Import;
        private Button btnExport;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewComboBoxColumn Column2;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;
        private DataGridViewTextBoxColumn Column6;
        private DataGridViewTextBoxColumn Column7;
        private DataGridViewTextBoxColumn Column8;
        private DataGridViewTextBoxColumn Column9;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Hides the inherited read button, wires the handlers and adds Import and Export to the
        /// panel. It defines nine columns whose order matches the cell indexes 0–8 used by Set,
        /// import and export. Column2 is a combo box offering only the three key texts that Set
        /// recognises.
        /// </summary>
        private void InitializeComponent()
        {
            this.bt_Import = new Button();
            this.btnExport = new Button();
            this.dataGridView1 = new DataGridView();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.Column2 = new DataGridViewComboBoxColumn();
            this.Column3 = new DataGridViewTextBoxColumn();
            this.Column4 = new DataGridViewTextBoxColumn();
            this.Column5 = new DataGridViewTextBoxColumn();
            this.Column6 = new DataGridViewTextBoxColumn();
            this.Column7 = new DataGridViewTextBoxColumn();
            this.Column8 = new DataGridViewTextBoxColumn();
            this.Column9 = new DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.bt_Import);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.bt_Import, 0);
            this.panel1.Controls.SetChildIndex(this.btnExport, 0);
            // 
            // btn_exit
            // 
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Visible = false;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.dataGridView1);
            this.tabPage1.Location = new Point(4, 32);
            this.tabPage1.Size = new Size(642, 483);
            this.tabPage1.Text = "New Meter Key Table";
            // 
            // bt_Import
            // 
            this.bt_Import.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.bt_Import.Location = new Point(27, 4);
            this.bt_Import.Name = "bt_Import";
            this.bt_Import.Size = new Size(90, 38);
            this.bt_Import.TabIndex = 16;
            this.bt_Import.Text = "Import";
            this.bt_Import.UseVisualStyleBackColor = true;
            this.bt_Import.Click += new EventHandler(this.bt_Import_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnExport.Location = new Point(123, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(90, 38);
            this.btnExport.TabIndex = 17;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9});
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(3, 3);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 30;
            this.dataGridView1.Size = new Size(636, 477);
            this.dataGridView1.TabIndex = 70;
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.Column1.HeaderText = "Logical Device Name                      ";
            this.Column1.Name = "Column1";
            this.Column1.Width = 362;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Key Type";
            this.Column2.Items.AddRange(new object[] {
            "the read and write client key",
            "the download client key",
            "the pre_connect client key"});
            this.Column2.Name = "Column2";
            this.Column2.Width = 99;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Device Upid";
            this.Column3.Name = "Column3";
            this.Column3.Width = 150;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Client Address";
            this.Column4.Name = "Column4";
            this.Column4.Width = 173;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Application Context Id";
            this.Column5.Name = "Column5";
            this.Column5.Width = 237;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Authentication Mechanism Id";
            this.Column6.Name = "Column6";
            this.Column6.Width = 296;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Device HLSKey";
            this.Column7.Name = "Column7";
            this.Column7.Width = 182;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Device AKey";
            this.Column8.Name = "Column8";
            this.Column8.Width = 157;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Device EKey";
            this.Column9.Name = "Column9";
            this.Column9.Width = 158;
            // 
            // DcuNewMeterKeyTable
            // 
            this.AutoScaleDimensions = new SizeF(11F, 23F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(650, 565);
            this.Name = "DcuNewMeterKeyTable";
            this.Text = "CamelGPRSCardInfo";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
