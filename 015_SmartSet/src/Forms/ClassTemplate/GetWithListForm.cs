/*
 * Lets the user tick attributes of class-7 objects, one panel per DataItem, builds a
 * GetRequestWithList XML request from those choices, shows it indented, and can send it through
 * DLMSOperator and display the reply. The two-argument constructor builds a Class7GetWithListPanel
 * per data item on the first tab. Both button handlers then follow the same path: they rebuild
 * listStru from every panel and sum each panel's iCheckNum into totalNum. They reject a total of 0
 * or above 16, then call CreateXML, which reads listStru and totalNum, so those must be filled
 * first. The demo checkboxes only switch each other's Enabled state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using BLL;
using SmartSet.Forms.Read;
using System.IO;
using System.Xml;
using SmartSet.Common.Forms;
using SmartSet.Forms.Opal;




namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Subclasses can override CreateCommonSetPanel to supply a different panel type; the rest of
    /// the request-building path stays in this class.
    /// </summary>
    public class GetWithListForm : BasicForm
    {
        #region 变量
        /// <summary>
        /// Set only by the two-argument constructor and read only by btn_read_Click; it stays null
        /// after the parameterless constructor.
        /// </summary>
        protected DLMSOperator dlmsOper;

        /// <summary>
        /// first,get datalist
        /// </summary>
        protected List<DataItem> dataItemList = new List<DataItem>();

        /// <summary>
        /// Kept in the same order as dataItemList, and listStru is filled in this order, so it
        /// fixes the order of descriptors in the generated XML.
        /// </summary>
        protected List<Class7GetWithListPanel> commonPanelList = new List<Class7GetWithListPanel>();

        /// <summary>
        /// second,convert to structure
        /// </summary>
        protected List<StructClass7GetWithList> listStru = new List<StructClass7GetWithList>();

        /// <summary>
        /// Sum of iCheckNum over all panels, recomputed by each button handler; CreateXML writes it
        /// as the list's Qty, e.g. 12 becomes "0C".
        /// </summary>
        private int totalNum;

        #endregion

        #region 初始化
        public GetWithListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// When CommListClass is null, dataItemList stays the empty field initializer, no panels
        /// are built and both buttons report "Please check Obis Attribute." Otherwise the caller's
        /// list object is shared, not copied.
        /// </summary>
        public GetWithListForm(CommonListClass CommListClass, DLMSOperator DlmsOper)
        {
            InitializeComponent();
            if (CommListClass != null)
            {
                dataItemList = CommListClass.dataItemList;
            }

            dlmsOper = DlmsOper;
            // Must follow the dataItemList assignment. CreateCommonSetPanel is virtual and called
            // from here, so an override runs before a subclass constructor body has run.
            InitPanelList();
        }

        private void InitPanelList()
        {
            // Also removes the designer's gbDemo group, so with this constructor the first tab
            // shows only the generated panels.
            this.tabPage1.Controls.Clear();
            foreach (DataItem dataItem in dataItemList)
            {
                Class7GetWithListPanel commonPanel = CreateCommonSetPanel(dataItem);

                commonPanelList.Add(commonPanel);
                commonPanel.Dock = System.Windows.Forms.DockStyle.Top;
                tabPage1.Controls.Add(commonPanel);
                // BringToFront cancels the SendToBack before it. WinForms docks controls from the
                // back of the z-order forward, so each new panel docks below the earlier ones and
                // the panels read top to bottom in dataItemList order.
                commonPanel.SendToBack();
                commonPanel.BringToFront();
            }
        }

        #endregion

        #region CreateSetPanel
        /// <summary>
        /// 虚方法，子类可重写
        /// </summary>
        /// <param name="DataItem"></param>
        /// <returns></returns>
        protected virtual Class7GetWithListPanel CreateCommonSetPanel(DataItem DataItem)
        {
            // Default panel for one data item; the panel later reports its ticked attributes
            // through getStructClass7GetWithList.
            return new Class7GetWithListPanel(DataItem);
        }

        #endregion

        #region 窗口动作
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // onDelagateClose comes from BasicForm; the null check lets Exit do nothing when no
            // close handler is attached.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
        #endregion

        #region 窗口测试动作

        private void ckDemoOBIS_CheckedChanged(object sender, EventArgs e)
        {
            this.ckDemo1.Enabled = this.ckDemoOBIS.Checked;
            this.ckDemo2.Enabled = this.ckDemoOBIS.Checked;
            this.ckDemo3.Enabled = this.ckDemoOBIS.Checked;
            this.ckDemo4.Enabled = this.ckDemoOBIS.Checked;
            this.ckDemo5.Enabled = this.ckDemoOBIS.Checked;
            this.ckDemo6.Enabled = this.ckDemoOBIS.Checked;
            this.ckDemo7.Enabled = this.ckDemoOBIS.Checked;
            this.ckDemo8.Enabled = this.ckDemoOBIS.Checked;

            // Follows ckDemo2's checked state, matching ckDemo2_CheckedChanged, so the selector is
            // refreshed whenever the group is toggled.
            this.acsCtrlDemo.Enabled = this.ckDemo2.Checked;

        }

        private void ckDemo2_CheckedChanged(object sender, EventArgs e)
        {
            this.acsCtrlDemo.Enabled = this.ckDemo2.Checked;
        }

        #endregion

        #region btnCreateXML
        private void btnCreateXML_Click(object sender, EventArgs e)
        {
            // Paired with Global.End in the finally block, so it is undone even when validation or
            // XML building throws.
            Global.Start((Button)sender, this);
            try
            {
                #region 界面初始化
                this.rtbRecv.Clear();
                this.rtbSend.Clear();
                listStru.Clear();
                listStru = new List<StructClass7GetWithList>();
                // Reset before summing, because CreateXML writes this value as the descriptor
                // count.
                totalNum = 0;
                #endregion
                #region 界面转结构体
                foreach (Class7GetWithListPanel panel in commonPanelList)
                {
                    StructClass7GetWithList stru = panel.getStructClass7GetWithList();
                    listStru.Add(stru);
                    totalNum += stru.iCheckNum;
                }

                // Example: three panels with 5, 6 and 6 ticks give 17 and are rejected. Exceptions
                // thrown here reach the catch below and appear as an error status, and no XML is
                // built.
                if (totalNum > 16)
                {
                    throw new Exception("Checked Obis Attribute more than 16(Now:" + totalNum.ToString() + ")");
                }
                if (totalNum == 0)
                {
                    throw new Exception("Please check Obis Attribute.");
                }
                #endregion
                #region 结构体转XML
                string xmlSend = CreateXML();
                // Switches to the "Send and Recv" tab, where rtbSend lives, so the result is
                // visible.
                if (this.tbPage.SelectedIndex == 0)
                {
                    this.tbPage.SelectedIndex = 1;
                }
                this.rtbSend.Text = ShowSendXml(xmlSend);
                ShowStatusText("Create XML Success");
                #endregion
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// get a nice xml
        /// </summary>
        /// <param name="xml"></param>
        private string ShowSendXml(string xml)
        {
            // Parses the XML and writes it back with indentation. Malformed input makes LoadXml
            // throw to the caller's catch, and the writer is closed in finally either way.
            StringBuilder sb = new StringBuilder();
            XmlTextWriter xtw = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(xml);
                xtw = new XmlTextWriter(new StringWriter(sb));
                xtw.Formatting = Formatting.Indented;
                doc.WriteTo(xtw);
            }
            finally
            {
                if (xtw != null)
                    xtw.Close();

            }

            return sb.ToString();

        }

        /// <summary>
        /// 根据listStru，构建xml
        /// </summary>
        /// <returns></returns>
        private string CreateXML()
        {
            // Builds GetRequest > GetRequestWithList > (InvokeIdAndPriority,
            // AttributeDescriptorList). Each struct adds one descriptor per true flag, in
            // attribute order 1 to 8.
            XmlDocument xmldoc = new XmlDocument();
            XmlElement GetRequest = xmldoc.CreateElement("GetRequest");

            XmlElement GetRequestWithList = xmldoc.CreateElement("GetRequestWithList");

            XmlElement InvokeIdAndPriority = xmldoc.CreateElement("InvokeIdAndPriority");
            // Fixed value written as given; it does not depend on any form input.
            InvokeIdAndPriority.SetAttribute("Value", "C2");
            GetRequestWithList.AppendChild(InvokeIdAndPriority);

            XmlElement AttributeDescriptorList = xmldoc.CreateElement("AttributeDescriptorList");
            // The count comes from totalNum, which is summed from iCheckNum, not counted from the
            // descriptors appended below.
            AttributeDescriptorList.SetAttribute("Qty", totalNum.ToString("X2"));
            foreach (StructClass7GetWithList stru in listStru)
            {
                if (stru.bAttr1_logical_name)
                {
                    AttributeDescriptorList.AppendChild(GetXML_AttributeDescriptorWithSelection(xmldoc, stru, 1));
                }
                if (stru.bAttr2_buffer)
                {
                    AttributeDescriptorList.AppendChild(GetXML_AttributeDescriptorWithSelection(xmldoc, stru, 2));
                }
                if (stru.bAttr3_capture_objects)
                {
                    AttributeDescriptorList.AppendChild(GetXML_AttributeDescriptorWithSelection(xmldoc, stru, 3));
                }
                if (stru.bAttr4_capture_period)
                {
                    AttributeDescriptorList.AppendChild(GetXML_AttributeDescriptorWithSelection(xmldoc, stru, 4));
                }
                if (stru.bAttr5_sort_method)
                {
                    AttributeDescriptorList.AppendChild(GetXML_AttributeDescriptorWithSelection(xmldoc, stru, 5));
                }
                if (stru.bAttr6_sort_object)
                {
                    AttributeDescriptorList.AppendChild(GetXML_AttributeDescriptorWithSelection(xmldoc, stru, 6));
                }
                if (stru.bAttr7_entries_in_use)
                {
                    AttributeDescriptorList.AppendChild(GetXML_AttributeDescriptorWithSelection(xmldoc, stru, 7));
                }
                if (stru.bAttr8_profile_entries)
                {
                    AttributeDescriptorList.AppendChild(GetXML_AttributeDescriptorWithSelection(xmldoc, stru, 8));
                }
            }
            GetRequestWithList.AppendChild(AttributeDescriptorList);

            GetRequest.AppendChild(GetRequestWithList);

            return GetRequest.OuterXml;

        }

        /// <summary>
        /// 获取 Class-7 SAP--attribute
        /// </summary>
        /// <param name="xmldoc"></param>
        /// <param name="stru"></param>
        /// <param name="attribute"></param>
        /// <returns></returns>

        private XmlElement GetXML_AttributeDescriptorWithSelection(XmlDocument xmldoc, StructClass7GetWithList stru, int attribute)
        {
            // Written as "X4", so the ClassId value is "0007" for every descriptor.
            int iClassId = 7;
            try
            {
                XmlElement _AttributeDescriptorWithSelection = xmldoc.CreateElement("_AttributeDescriptorWithSelection");

                XmlElement _AttributeDescriptor = xmldoc.CreateElement("AttributeDescriptor");

                XmlElement ClassId = xmldoc.CreateElement("ClassId");
                ClassId.SetAttribute("Value", iClassId.ToString("X4"));
                _AttributeDescriptor.AppendChild(ClassId);

                XmlElement InstanceId = xmldoc.CreateElement("InstanceId");
                // The panel's obisHex string is used as the instance id unchanged.
                InstanceId.SetAttribute("Value", stru.obisHex);
                _AttributeDescriptor.AppendChild(InstanceId);

                XmlElement AttributeId = xmldoc.CreateElement("AttributeId");
                // Two hex digits, e.g. attribute 2 gives "02", 8 gives "08".
                AttributeId.SetAttribute("Value", attribute.ToString("X2"));
                _AttributeDescriptor.AppendChild(AttributeId);

                _AttributeDescriptorWithSelection.AppendChild(_AttributeDescriptor);

                // Only attribute 2 gets an AccessSelection: selector "01" with parameters made of
                // a fixed inner four-field structure, the from and to times of this struct, and an
                // empty array.
                if (attribute == 2)
                {
                    XmlElement AccessSelection = xmldoc.CreateElement("AccessSelection");

                    XmlElement AccessSelector = xmldoc.CreateElement("AccessSelector");
                    AccessSelector.SetAttribute("Value", "01");
                    AccessSelection.AppendChild(AccessSelector);

                    XmlElement AccessParameters = xmldoc.CreateElement("AccessParameters");

                    XmlElement Structure1 = xmldoc.CreateElement("Structure");
                    Structure1.SetAttribute("Qty", "04");
                    {
                        XmlElement Structure2 = xmldoc.CreateElement("Structure");
                        Structure2.SetAttribute("Qty", "04");
                        {
                            #region Structure2
                            XmlElement LongUnsigned_short_type = xmldoc.CreateElement("LongUnsigned");
                            LongUnsigned_short_type.SetAttribute("Value", "0008");
                            Structure2.AppendChild(LongUnsigned_short_type);

                            XmlElement OctetString_logical_name = xmldoc.CreateElement("OctetString");
                            // Fixed value written exactly as given; no form input changes it.
                            OctetString_logical_name.SetAttribute("Value", "0000010000FF");
                            Structure2.AppendChild(OctetString_logical_name);

                            XmlElement Integer_selected_attribute_index = xmldoc.CreateElement("Integer");
                            Integer_selected_attribute_index.SetAttribute("Value", "02");
                            Structure2.AppendChild(Integer_selected_attribute_index);

                            XmlElement LongUnsigned_selected_attribute_value = xmldoc.CreateElement("LongUnsigned");
                            LongUnsigned_selected_attribute_value.SetAttribute("Value", "0000");
                            Structure2.AppendChild(LongUnsigned_selected_attribute_value);
                            #endregion
                        }
                        Structure1.AppendChild(Structure2);
                        #region Structure1

                        XmlElement OctetString_FromCusTime = xmldoc.CreateElement("OctetString");
                        // stru.dtfrom and stru.dtto are converted by
                        // Global.CustomDateTimeToXmlString into the OctetString values, so the
                        // time range is the only per-panel input in this block.
                        OctetString_FromCusTime.SetAttribute("Value", Global.CustomDateTimeToXmlString(stru.dtfrom));
                        Structure1.AppendChild(OctetString_FromCusTime);

                        XmlElement OctetString_ToCusTime = xmldoc.CreateElement("OctetString");
                        OctetString_ToCusTime.SetAttribute("Value", Global.CustomDateTimeToXmlString(stru.dtto));
                        Structure1.AppendChild(OctetString_ToCusTime);

                        XmlElement Array = xmldoc.CreateElement("Array");
                        Array.SetAttribute("Qty", "00");
                        Structure1.AppendChild(Array);
                        #endregion
                    }
                    AccessParameters.AppendChild(Structure1);

                    AccessSelection.AppendChild(AccessParameters);

                    _AttributeDescriptorWithSelection.AppendChild(AccessSelection);

                }

                return _AttributeDescriptorWithSelection;
            }
            catch (Exception ex)
            {
                // Exceptions propagate to the calling button handler, whose catch shows them as
                // status text.
                throw ex;
            }
        }
        #endregion

        #region btn_read
        /// <summary>
        /// Does everything btnCreateXML_Click does, then sends the request and shows the reply.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                #region 界面初始化
                this.rtbSend.Clear();
                this.rtbRecv.Clear();
                listStru.Clear();
                listStru = new List<StructClass7GetWithList>();
                totalNum = 0;
                #endregion
                #region 界面转结构体
                foreach (Class7GetWithListPanel panel in commonPanelList)
                {
                    StructClass7GetWithList stru = panel.getStructClass7GetWithList();
                    listStru.Add(stru);
                    totalNum += stru.iCheckNum;
                }

                if (totalNum > 16)
                {
                    throw new Exception("Checked Obis Attribute more than 16(Now:" + totalNum.ToString() + ")");
                }
                if (totalNum == 0)
                {
                    throw new Exception("Please check Obis Attribute.");
                }
                #endregion
                #region 结构体转XML
                if (this.tbPage.SelectedIndex == 0)
                {
                    this.tbPage.SelectedIndex = 1;
                }
                string xmlSend = CreateXML();
                if (this.tbPage.SelectedIndex == 0)
                {
                    this.tbPage.SelectedIndex = 1;
                }
                this.rtbSend.Text = ShowSendXml(xmlSend);
                #endregion
                #region SendAndRecv

                // Sends the compact xmlSend string, not the indented text shown in rtbSend.
                string recv = dlmsOper.DirectlySendAndRecvXml(xmlSend);
                // A null or empty reply shows only "Error". A non-empty reply is shown as
                // received, without reformatting.
                if (string.IsNullOrEmpty(recv))
                {
                    ShowStatusText("Error", en_state.en_error);
                }
                else
                {
                    rtbRecv.Text = recv;
                    ShowStatusText("Send Recv success.", en_state.en_normal);
                }

                #endregion
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End((Button)sender, this); }
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the designer's components container before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        private GroupBox groupBox1;
        private TabControl tbPage;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private GroupBox groupBox3;
        private GroupBox groupBox5;
        private Splitter splitter2;
        private GroupBox groupBox4;
        private RichTextBox rtbSend;
        private GroupBox gbDemo;
        private CheckBox ckDemo8;
        private CheckBox ckDemo7;
        private CheckBox ckDemo6;
        private CheckBox ckDemo5;
        private CheckBox ckDemo4;
        private CheckBox ckDemo3;
        private CheckBox ckDemo2;
        private CheckBox ckDemo1;
        public AccessSelectorCtrl acsCtrlDemo;
        private CheckBox ckDemoOBIS;
        public Button btnCreateXML;
        private RichTextBox rtbRecv;

        /// <summary>
        /// Designer layout: a bottom panel1 holds Create XML, Send XML (btn_read) and Exit.
        /// groupBox1 fills the rest with two tabs: "Create XML" with the demo group, and "Send and
        /// Recv" with rtbSend on the left and rtbRecv filling the right, separated by a splitter.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnCreateXML = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbPage = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gbDemo = new System.Windows.Forms.GroupBox();
            this.acsCtrlDemo = new SmartSet.Forms.Read.AccessSelectorCtrl();
            this.ckDemo2 = new System.Windows.Forms.CheckBox();
            this.ckDemo8 = new System.Windows.Forms.CheckBox();
            this.ckDemo7 = new System.Windows.Forms.CheckBox();
            this.ckDemo6 = new System.Windows.Forms.CheckBox();
            this.ckDemo5 = new System.Windows.Forms.CheckBox();
            this.ckDemo4 = new System.Windows.Forms.CheckBox();
            this.ckDemo3 = new System.Windows.Forms.CheckBox();
            this.ckDemo1 = new System.Windows.Forms.CheckBox();
            this.ckDemoOBIS = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rtbRecv = new System.Windows.Forms.RichTextBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rtbSend = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tbPage.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbDemo.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCreateXML);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 3;
            // 
            // btnCreateXML
            // 
            this.btnCreateXML.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCreateXML.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCreateXML.Location = new System.Drawing.Point(285, 4);
            this.btnCreateXML.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCreateXML.Name = "btnCreateXML";
            this.btnCreateXML.Size = new System.Drawing.Size(111, 38);
            this.btnCreateXML.TabIndex = 3;
            this.btnCreateXML.Text = "Create XML";
            this.btnCreateXML.UseVisualStyleBackColor = true;
            this.btnCreateXML.Click += new System.EventHandler(this.btnCreateXML_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(521, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(403, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Send XML";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbPage);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(642, 485);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Profile generic (class_id = 7)";
            // 
            // tbPage
            // 
            this.tbPage.Controls.Add(this.tabPage1);
            this.tbPage.Controls.Add(this.tabPage2);
            this.tbPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPage.Location = new System.Drawing.Point(3, 18);
            this.tbPage.Name = "tbPage";
            this.tbPage.SelectedIndex = 0;
            this.tbPage.Size = new System.Drawing.Size(636, 464);
            this.tbPage.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.gbDemo);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(628, 435);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Create XML";
            // 
            // gbDemo
            // 
            this.gbDemo.Controls.Add(this.acsCtrlDemo);
            this.gbDemo.Controls.Add(this.ckDemo2);
            this.gbDemo.Controls.Add(this.ckDemo8);
            this.gbDemo.Controls.Add(this.ckDemo7);
            this.gbDemo.Controls.Add(this.ckDemo6);
            this.gbDemo.Controls.Add(this.ckDemo5);
            this.gbDemo.Controls.Add(this.ckDemo4);
            this.gbDemo.Controls.Add(this.ckDemo3);
            this.gbDemo.Controls.Add(this.ckDemo1);
            this.gbDemo.Controls.Add(this.ckDemoOBIS);
            this.gbDemo.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDemo.Location = new System.Drawing.Point(3, 3);
            this.gbDemo.Name = "gbDemo";
            this.gbDemo.Size = new System.Drawing.Size(622, 239);
            this.gbDemo.TabIndex = 5;
            this.gbDemo.TabStop = false;
            // 
            // acsCtrlDemo
            // 
            this.acsCtrlDemo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acsCtrlDemo.Location = new System.Drawing.Point(162, 45);
            this.acsCtrlDemo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.acsCtrlDemo.Name = "acsCtrlDemo";
            this.acsCtrlDemo.Size = new System.Drawing.Size(455, 190);
            this.acsCtrlDemo.TabIndex = 11;
            // 
            // ckDemo2
            // 
            this.ckDemo2.AutoSize = true;
            this.ckDemo2.Location = new System.Drawing.Point(165, 27);
            this.ckDemo2.Name = "ckDemo2";
            this.ckDemo2.Size = new System.Drawing.Size(73, 20);
            this.ckDemo2.TabIndex = 2;
            this.ckDemo2.Text = "2. buffer";
            this.ckDemo2.UseVisualStyleBackColor = true;
            this.ckDemo2.CheckedChanged += new System.EventHandler(this.ckDemo2_CheckedChanged);
            // 
            // ckDemo8
            // 
            this.ckDemo8.AutoSize = true;
            this.ckDemo8.Location = new System.Drawing.Point(11, 210);
            this.ckDemo8.Name = "ckDemo8";
            this.ckDemo8.Size = new System.Drawing.Size(122, 20);
            this.ckDemo8.TabIndex = 8;
            this.ckDemo8.Text = "8. profile_entries";
            this.ckDemo8.UseVisualStyleBackColor = true;
            // 
            // ckDemo7
            // 
            this.ckDemo7.AutoSize = true;
            this.ckDemo7.Location = new System.Drawing.Point(11, 180);
            this.ckDemo7.Name = "ckDemo7";
            this.ckDemo7.Size = new System.Drawing.Size(126, 20);
            this.ckDemo7.TabIndex = 7;
            this.ckDemo7.Text = "7. entries_in_use";
            this.ckDemo7.UseVisualStyleBackColor = true;
            // 
            // ckDemo6
            // 
            this.ckDemo6.AutoSize = true;
            this.ckDemo6.Location = new System.Drawing.Point(11, 150);
            this.ckDemo6.Name = "ckDemo6";
            this.ckDemo6.Size = new System.Drawing.Size(106, 20);
            this.ckDemo6.TabIndex = 6;
            this.ckDemo6.Text = "6. sort_object";
            this.ckDemo6.UseVisualStyleBackColor = true;
            // 
            // ckDemo5
            // 
            this.ckDemo5.AutoSize = true;
            this.ckDemo5.Location = new System.Drawing.Point(11, 120);
            this.ckDemo5.Name = "ckDemo5";
            this.ckDemo5.Size = new System.Drawing.Size(114, 20);
            this.ckDemo5.TabIndex = 5;
            this.ckDemo5.Text = "5. sort_method";
            this.ckDemo5.UseVisualStyleBackColor = true;
            // 
            // ckDemo4
            // 
            this.ckDemo4.AutoSize = true;
            this.ckDemo4.Location = new System.Drawing.Point(11, 90);
            this.ckDemo4.Name = "ckDemo4";
            this.ckDemo4.Size = new System.Drawing.Size(127, 20);
            this.ckDemo4.TabIndex = 4;
            this.ckDemo4.Text = "4. capture_period";
            this.ckDemo4.UseVisualStyleBackColor = true;
            // 
            // ckDemo3
            // 
            this.ckDemo3.AutoSize = true;
            this.ckDemo3.Location = new System.Drawing.Point(11, 60);
            this.ckDemo3.Name = "ckDemo3";
            this.ckDemo3.Size = new System.Drawing.Size(134, 20);
            this.ckDemo3.TabIndex = 3;
            this.ckDemo3.Text = "3. capture_objects";
            this.ckDemo3.UseVisualStyleBackColor = true;
            // 
            // ckDemo1
            // 
            this.ckDemo1.AutoSize = true;
            this.ckDemo1.Location = new System.Drawing.Point(11, 30);
            this.ckDemo1.Name = "ckDemo1";
            this.ckDemo1.Size = new System.Drawing.Size(118, 20);
            this.ckDemo1.TabIndex = 1;
            this.ckDemo1.Text = "1. logical_name";
            this.ckDemo1.UseVisualStyleBackColor = true;
            // 
            // ckDemoOBIS
            // 
            this.ckDemoOBIS.AutoSize = true;
            this.ckDemoOBIS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckDemoOBIS.ForeColor = System.Drawing.Color.Blue;
            this.ckDemoOBIS.Location = new System.Drawing.Point(4, 0);
            this.ckDemoOBIS.Name = "ckDemoOBIS";
            this.ckDemoOBIS.Size = new System.Drawing.Size(388, 20);
            this.ckDemoOBIS.TabIndex = 0;
            this.ckDemoOBIS.Text = "OBIS:xxx.xxx.xxx.xxx.xxx.xxx  Description:Load Profile";
            this.ckDemoOBIS.UseVisualStyleBackColor = true;
            this.ckDemoOBIS.CheckedChanged += new System.EventHandler(this.ckDemoOBIS_CheckedChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(628, 435);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Send and Recv";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.splitter2);
            this.groupBox3.Controls.Add(this.groupBox4);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(622, 429);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.rtbRecv);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(306, 18);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(313, 408);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Recv XML";
            // 
            // rtbRecv
            // 
            this.rtbRecv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbRecv.Location = new System.Drawing.Point(3, 18);
            this.rtbRecv.Name = "rtbRecv";
            this.rtbRecv.Size = new System.Drawing.Size(307, 387);
            this.rtbRecv.TabIndex = 2;
            this.rtbRecv.Text = "";
            // 
            // splitter2
            // 
            this.splitter2.Location = new System.Drawing.Point(303, 18);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(3, 408);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rtbSend);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox4.Location = new System.Drawing.Point(3, 18);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(300, 408);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Send XML";
            // 
            // rtbSend
            // 
            this.rtbSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbSend.Location = new System.Drawing.Point(3, 18);
            this.rtbSend.Name = "rtbSend";
            this.rtbSend.Size = new System.Drawing.Size(294, 387);
            this.rtbSend.TabIndex = 1;
            this.rtbSend.Text = "";
            this.rtbSend.WordWrap = false;
            // 
            // GetWithListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.Name = "GetWithListForm";
            this.Text = "GetWithListForm";
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tbPage.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbDemo.ResumeLayout(false);
            this.gbDemo.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
