/*
 * Sends a GetRequest built from a meter number and a count typed by the user, and shows the
 * entries of the reply as text. bt_Send_Click fills an XML template from the data item and those
 * two fields, sends it through dlmsOper, walks the reply down to its Data node and decodes
 * fixed-width hex entries into the response box. The count box is clamped to 1–10 while it is
 * edited. Meter numbers can be loaded from a text file into the list view and picked into the
 * meter number box by double-click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using SmartSet;
using SmartSet.Common;
using System.Xml;
using System.IO;

namespace SmartSet.Forms.Camel
{
    public class CamelDCUPingForm : BasicForm
    {
        /// <summary>
        /// Set only by the two-argument constructor; bt_Send_Click reads both, so the form must be
        /// created through that constructor before Send is used.
        /// </summary>
        protected DLMSOperator dlmsOper;
        protected DataItem dataitem;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button bt_Import;
        private System.Windows.Forms.Button bt_Send;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_MeterNo;
        private System.Windows.Forms.TextBox tb_Count;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_response;
        private System.Windows.Forms.Label label4;
        protected System.Windows.Forms.ListView lv_MeterNoLists;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private List<string> blackLists = new List<string>();

        public CamelDCUPingForm()
        {
            InitializeComponent();
        }

        public CamelDCUPingForm(DataItem data, DLMSOperator dlms)
        {
            InitializeComponent();
            dataitem = data;
            dlmsOper = dlms;
        }

        /// <summary>
        /// Validates both inputs, then builds and sends the request and parses the reply. Any
        /// exception, including a non-numeric count or a reply of unexpected shape, ends in the
        /// catch and is shown as a failed ping.
        /// </summary>
        private void bt_Send_Click(object sender, EventArgs e)
        {
            tb_response.Text = "";
            if (string.IsNullOrEmpty(tb_MeterNo.Text))
            {
                ShowStatusText("Please fill in the MeterNo.", en_state.en_tip);
                return;
            }
            if (string.IsNullOrEmpty(tb_Count.Text))
            {
                ShowStatusText("Please fill in the Count.", en_state.en_tip);
                return;
            }
            try
            {
                // Convert.ToUInt16 throws on text that is not a number from 0 to 65535;
                // tb_Count_TextChanged normally keeps the value within 1–10.
                uint count = Convert.ToUInt16(tb_Count.Text);
                // The access parameter starts with the count as two hex digits, followed by one
                // copy of the fixed block per entry; for count 3 it is "03" then the block three
                // times.
                string service = count.ToString("X2");
                ulong i;
                for (i = 0; i < count; i++)
                {
                    service += "0203120001090600002A0000FF1102";
                }
                // Placeholders: {0} is the attribute in hex, {1} the meter number as an octet
                // string, {2} the OBIS code in hex and {3} the service string built above.
                string str = string.Format(@"<GetRequest>
                                             <GetRequestNormal>
                                                   <InvokeIdAndPriority Value = ""C1"" />
                                                   <AttributeDescriptor> 
                                                        <ClassId Value = ""0001"" /> 
                                                        <InstanceId Value = ""{2}"" /> 
                                                        <AttributeId Value = ""{0}"" /> 
                                                   </AttributeDescriptor> 
                                                   <AccessSelection> 
                                                       <AccessSelector Value=""02"" /> 
                                                       <AccessParameters> 
                                                           <Structure Qty=""0002"" > 
                                                               <OctetString Value=""6469676974616C5F6C6F6F70"" /> 
                                                               <Structure Qty=""0002"" > 
                                                                   <OctetString Value=""{1}"" /> 
                                                                   <OctetString Value=""{3}"" /> 
                                                               </Structure> 
                                                           </Structure> 
                                                        </AccessParameters> 
                                                    </AccessSelection> 
                                              </GetRequestNormal> 
                                          </GetRequest> ", dataitem.Attribute.ToString("X2"), Global.StringToOctetString(tb_MeterNo.Text.ToString()), Common.Common.OBISCode2Hex(dataitem.OBIS), service);
                string response = dlmsOper.DirectlySendAndRecvXml(str);
                XmlDocument doc = new XmlDocument();
                // A null or empty reply stops here, before LoadXml would throw on it.
                if (string.IsNullOrEmpty(response))
                {
                    ShowStatusText("Receive failed", en_state.en_error);
                    return;
                }
                doc.LoadXml(response);
                XmlNodeList nodeList = doc.DocumentElement.ChildNodes;
                XmlNode node = null;
                int count1 = 0;
                // Each pass scans one level and descends into the first child named GetResponse,
                // GetResponseNormal, Result or Data. A DataAccessError child aborts with its Value
                // attribute. The loop ends once the last node visited is Data, and throws after 20
                // passes.
                do
                {
                    foreach (XmlNode node1 in nodeList)
                    {
                        node = node1;
                        if (node1.Name.Equals("GetResponse") || node1.Name.Equals("GetResponseNormal") || node1.Name.Equals("Result") || node1.Name.Equals("Data"))
                        {
                            nodeList = node1.ChildNodes;
                            break;
                        }
                        else if (node1.Name.Equals("DataAccessError"))
                        {
                            throw new Exception("DataAccessError:" + node1.Attributes["Value"].Value.ToString());
                        }
                    }
                    count1++;
                    if (node.Name.Equals("Data"))
                        break;
                    else
                    {
                        if (count1 == 20)
                        {
                            throw new Exception("CamelSwitchPrefModeForm Read:XML error.");
                        }
                    }
                } while (true);

                // The first child of the Data node holds a hex string. Its first two characters
                // give the entry count, and its first four characters are skipped before the
                // entries begin.
                string resp = node.FirstChild.Attributes["Value"].Value;
                int count2 = Convert.ToInt16(resp.Substring(0, 2), 16);
                resp = resp.Substring(4);
                // Each entry is 36 hex characters, and its last 32 (16 bytes) are decoded to text.
                // The next entry starts 38 characters on, so two entries sit at offsets 0 and 38.
                // The cut is skipped after the last entry.
                for (int j = 0; j < count2; j++)
                {
                    string temp = resp.Substring(0, 36);
                    tb_response.Text += Global.OctetStringToString(temp.Substring(4, 32)) + "\r\n";
                    if (j != count2 - 1)
                        resp = resp.Substring(38);
                }

                ShowStatusText("Execute ping success.", en_state.en_normal);
            }
            catch (Exception ex)
            {
                ShowStatusText("Execute ping failed" + ex.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// Clamps the count to 1–10 while typing: "25" becomes "10", "0" or "-3" becomes "1", and
        /// text that is not an integer becomes "10". An empty box is left alone so it can be
        /// cleared. Changing Text raises this handler again, but the new value is in range, so it
        /// stops there.
        /// </summary>
        private void tb_Count_TextChanged(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(tb_Count.Text))
                    return;
                if (Convert.ToInt32(tb_Count.Text) > 10)
                    tb_Count.Text = "10";
                if (Convert.ToInt32(tb_Count.Text) <= 0)
                    tb_Count.Text = "1";
            }
            catch
            {
                tb_Count.Text = "10";
            }
        }

        private void lv_MeterNoLists_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds each non-blank line of the chosen file to the list view as a meter number. Lines
        /// are appended to any items already there, and duplicates are not removed.
        /// </summary>
        private void bt_Import_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string[] blackListsStr = File.ReadAllLines(openFileDialog1.FileName);
                foreach (string temp in blackListsStr)
                {
                    if (!string.IsNullOrEmpty(temp))
                        lv_MeterNoLists.Items.Add(temp);
                }
            }
        }

        private void lv_MeterNoLists_DoubleClick(object sender, EventArgs e)
        {
            // Copies the meter number of the double-clicked row into the box that bt_Send_Click
            // reads.
            tb_MeterNo.Text = lv_MeterNoLists.SelectedItems[0].Text;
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
        /// Designer layout; tb_Count starts at "10", the upper limit of the clamp.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.bt_Import = new System.Windows.Forms.Button();
            this.bt_Send = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_MeterNo = new System.Windows.Forms.TextBox();
            this.tb_Count = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_response = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lv_MeterNoLists = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(358, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Meter No List:";
            // 
            // bt_Import
            // 
            this.bt_Import.Location = new System.Drawing.Point(477, 443);
            this.bt_Import.Name = "bt_Import";
            this.bt_Import.Size = new System.Drawing.Size(99, 23);
            this.bt_Import.TabIndex = 2;
            this.bt_Import.Text = "Import";
            this.bt_Import.UseVisualStyleBackColor = true;
            this.bt_Import.Click += new System.EventHandler(this.bt_Import_Click);
            // 
            // bt_Send
            // 
            this.bt_Send.Location = new System.Drawing.Point(116, 149);
            this.bt_Send.Name = "bt_Send";
            this.bt_Send.Size = new System.Drawing.Size(87, 30);
            this.bt_Send.TabIndex = 3;
            this.bt_Send.Text = "Send";
            this.bt_Send.UseVisualStyleBackColor = true;
            this.bt_Send.Click += new System.EventHandler(this.bt_Send_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Meter No：";
            // 
            // tb_MeterNo
            // 
            this.tb_MeterNo.Location = new System.Drawing.Point(50, 61);
            this.tb_MeterNo.Name = "tb_MeterNo";
            this.tb_MeterNo.Size = new System.Drawing.Size(236, 22);
            this.tb_MeterNo.TabIndex = 5;
            // 
            // tb_Count
            // 
            this.tb_Count.Location = new System.Drawing.Point(50, 121);
            this.tb_Count.Name = "tb_Count";
            this.tb_Count.Size = new System.Drawing.Size(236, 22);
            this.tb_Count.TabIndex = 7;
            this.tb_Count.Text = "10";
            this.tb_Count.TextChanged += new System.EventHandler(this.tb_Count_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(47, 102);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Count：";
            // 
            // tb_response
            // 
            this.tb_response.Location = new System.Drawing.Point(50, 211);
            this.tb_response.Multiline = true;
            this.tb_response.Name = "tb_response";
            this.tb_response.Size = new System.Drawing.Size(236, 255);
            this.tb_response.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(47, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 16);
            this.label4.TabIndex = 9;
            this.label4.Text = "Response：";
            // 
            // lv_MeterNoLists
            // 
            this.lv_MeterNoLists.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lv_MeterNoLists.FullRowSelect = true;
            this.lv_MeterNoLists.GridLines = true;
            this.lv_MeterNoLists.Location = new System.Drawing.Point(361, 61);
            this.lv_MeterNoLists.Name = "lv_MeterNoLists";
            this.lv_MeterNoLists.ShowItemToolTips = true;
            this.lv_MeterNoLists.Size = new System.Drawing.Size(215, 376);
            this.lv_MeterNoLists.TabIndex = 53;
            this.lv_MeterNoLists.UseCompatibleStateImageBehavior = false;
            this.lv_MeterNoLists.View = System.Windows.Forms.View.Details;
            this.lv_MeterNoLists.DoubleClick += new System.EventHandler(this.lv_MeterNoLists_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Meter No";
            this.columnHeader1.Width = 209;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // CamelPingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 531);
            this.Controls.Add(this.lv_MeterNoLists);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tb_response);
            this.Controls.Add(this.tb_Count);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tb_MeterNo);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.bt_Send);
            this.Controls.Add(this.bt_Import);
            this.Controls.Add(this.label1);
            this.Name = "CamelPingForm";
            this.Text = "CamelPingForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
