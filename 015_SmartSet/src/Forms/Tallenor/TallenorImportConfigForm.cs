using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BLL;
using SmartSet.Forms.Read;
using SmartSet.Forms.Tallenor.ClassLib;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// Imports a device script made by the XML tool (its Set-Request-Normal PDUs: class, logical
    /// name, attribute and the A-XDR value) and writes the checked ones to the meter. Values of a
    /// simple type are sent; a structure or array is reported as not supported.
    /// </summary>
    public class TallenorImportConfigForm : TabPageForm
    {
        private TallenorMeterClass meter;
        private DLMSOperator dlmsOper;
        protected ListView lv_Pdus;
        protected Button btn_Open;

        private static readonly Dictionary<string, string> TypeOfTag = new Dictionary<string, string>
        {
            { "03", "Boolean" }, { "04", "BitString" }, { "05", "DoubleLong" }, { "06", "DoubleLongUnsigned" },
            { "09", "OctetString" }, { "0A", "VisibleString" }, { "0F", "Integer" }, { "10", "Long" },
            { "11", "Unsigned" }, { "12", "LongUnsigned" }, { "14", "Long64" }, { "15", "Long64Unsigned" },
            { "16", "Enum" }, { "17", "Float32" },
        };

        public TallenorImportConfigForm()
        {
            InitializeComponent();
        }

        public TallenorImportConfigForm(TallenorMeterClass meter, DLMSOperator dlms)
        {
            InitializeComponent();
            this.meter = meter;
            dlmsOper = dlms;
        }

        private void btn_Open_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "XML|*.xml" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            XmlDocument doc = new XmlDocument();
            doc.Load(dlg.FileName);
            lv_Pdus.Items.Clear();
            foreach (XmlNode pdu in doc.GetElementsByTagName("CosemPDU"))
            {
                XmlNode set = null;
                foreach (XmlNode child in pdu.ChildNodes)
                    if (child.Name == "Set-Request-Normal")
                        set = child;
                if (set == null)
                    continue;
                XmlAttribute name = pdu.Attributes["Name"];
                XmlNode value = set["Value"];
                lv_Pdus.Items.Add(new ListViewItem(new string[] { name != null ? name.Value : "", set.Attributes["ClassId"].Value,
                    set.Attributes["LogicalName"].Value, set.Attributes["AttributeId"].Value, value != null ? value.InnerText : "" }) { Checked = true });
            }
            ShowStatusText("Import " + lv_Pdus.Items.Count + " set requests from " + dlg.FileName);
        }

        /// <summary>
        /// The data element for an A-XDR value of a simple type: the tag names the type; a string
        /// type carries its length next, which the element does not hold.
        /// </summary>
        private static XmlElement DataElement(XmlDocument doc, string raw)
        {
            raw = raw.Trim().ToUpper();
            string type;
            if (raw.Length < 2 || !TypeOfTag.TryGetValue(raw.Substring(0, 2), out type))
                throw new Exception("Value type not supported: " + raw);
            string content = raw.Substring(2);
            if (type == "OctetString" || type == "VisibleString" || type == "BitString")
                content = content.Substring(2);
            XmlElement element = doc.CreateElement(type);
            element.SetAttribute("Value", content);
            return element;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                foreach (ListViewItem item in lv_Pdus.CheckedItems)
                {
                    string what = Const.S_Set + item.SubItems[2].Text + " " + item.Text;
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        bool ok = Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, Common.Common.OBISCode2Hex(item.SubItems[2].Text),
                            Convert.ToInt32(item.SubItems[1].Text), Convert.ToInt32(item.SubItems[3].Text), DataElement(doc, item.SubItems[4].Text));
                        ShowStatusText(what + " " + (ok ? Const.S_Succ : Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage), ok ? en_state.en_normal : en_state.en_error);
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText(what + " " + Const.S_Fail + ":" + ex.Message, en_state.en_error);
                    }
                }
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void InitializeComponent()
        {
            this.lv_Pdus = new ListView() { View = View.Details, CheckBoxes = true, FullRowSelect = true, GridLines = true, Dock = DockStyle.Fill };
            foreach (string col in new string[] { "Name", "Class", "Logical name", "Attribute", "Value" })
                this.lv_Pdus.Columns.Add(col, 120);
            this.tabPage1.Controls.Add(this.lv_Pdus);
            this.lv_Pdus.BringToFront();
            this.tabPage1.Text = "Import config";
            this.btn_Open = new Button() { Text = "Open", Location = this.btn_read.Location, Size = this.btn_read.Size };
            this.btn_Open.Click += new EventHandler(this.btn_Open_Click);
            this.panel1.Controls.Add(this.btn_Open);
            this.btn_read.Visible = false;
            this.btn_Set.Visible = true;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            this.Name = "TallenorImportConfigForm";
        }
    }
}
