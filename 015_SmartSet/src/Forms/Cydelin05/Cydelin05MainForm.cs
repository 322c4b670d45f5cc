/*
 * Shows the meter entries of an XML configuration tree in a list view and lets the user edit them.
 * FillListView reads each "Meter" child of the selected tree node, reuses or builds a MeterClass
 * for it, and adds a row through NewMeterItem. SetListItem rebuilds a row's columns from its
 * meter. EditMeter reads those columns back by position into AmberMeterForm, writes the accepted
 * values to the XML through RenameNodeChild and to the meter object, then refreshes the row, so
 * the column order in SetListItem must match the sub-item indexes used in EditMeter.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using SmartSet.Common;
using SmartSet.Common.Forms;
using Utils;

namespace SmartSet.Forms.Cydelin05
{
    public class Cydelin05MainForm : SYLETIA1004MainForm
    {
        /// <summary>
        /// Holds designer components; created in InitializeComponent and disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public Cydelin05MainForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Opens the GPRS option dialog with the shared dlmsOper; meters are disconnected only when
        /// the dialog returns OK and asks for a reload.
        /// </summary>
        protected override void Menu_Setting_Click(object sender, EventArgs e)
        {
            AmberOptionGPRSForm setformGprs = new AmberOptionGPRSForm(dlmsOper);
            DialogResult res = setformGprs.ShowDialog();
            if (res == DialogResult.OK && setformGprs.bReLoad)
            {
                // Disconnecting before refreshing command visibility lets the visible commands
                // reflect the disconnected state under the new settings.
                this.DisconnAllMeter();
                this.CommandFuncVisible();
            }
        }


        protected override void EditMeter()
        {
            if (CurrentItem != null)
            {
                ListObject temp = (ListObject)CurrentItem.Tag;
                // Rows whose tag lacks either the XML node or the meter object are left unedited
                // with no message.
                if (temp.node == null || temp.meter == null)
                {
                    return;
                }

                XmlNode node = temp.node;
                MeterClass meter = temp.meter;

                AmberMeterForm form = new AmberMeterForm(xmlconfig, node);
                form.OperateState = Configure.MeterForm.OpState.op_edit;
                form.MeterName = CurrentItem.Text;
                // Sub-item indexes follow the order SetListItem adds columns: 1 serial, 2 lower, 3
                // upper, 5 SAP, 6 IP, 7 port; index 4, the serial read from the meter, is not
                // edited.
                form.MeterSerialNumber = CurrentItem.SubItems[1].Text;
                form.LowerAddress = CurrentItem.SubItems[2].Text;
                form.SapAddr = CurrentItem.SubItems[5].Text;
                form.UpperAddress = CurrentItem.SubItems[3].Text;
                form.IpAddr = CurrentItem.SubItems[6].Text;
                form.Port = CurrentItem.SubItems[7].Text;
                if (form.ShowDialog() == DialogResult.OK)
                {
                    string name = form.MeterName;
                    string serialno = form.MeterSerialNumber;
                    string loweraddr = form.LowerAddress;
                    string upperaddr = form.UpperAddress;
                    string sapaddr = form.SapAddr;
                    string ipAddr = form.IpAddr;
                    string port = form.Port;
                    // The XML node is updated first and the in-memory meter second, so the next
                    // FillListView and the current row show the same values.
                    RenameNodeChild(node, name, serialno, loweraddr, upperaddr, sapaddr, ipAddr, port);

                    meter.name = name;
                    meter.serialno = serialno;
                    meter.LowerAddr = loweraddr;
                    // An empty SAP value becomes 0; any other text goes to Convert.ToInt32 and so
                    // must be an integer string, e.g. "16" gives 16.
                    meter.SapId = string.IsNullOrEmpty(sapaddr) ? 0 : Convert.ToInt32(sapaddr);
                    meter.UpperAddr = upperaddr;
                    meter.ipAddr = ipAddr;
                    meter.port = port;

                    // Redraws the edited row from the updated meter rather than from the dialog
                    // fields.
                    SetListItem(CurrentItem);
                }
            }
        }


        /// <summary>
        /// For each of the seven element names, reuses the child found by FindNode or creates it
        /// with xmlconfig.NewNode, then writes the value. These are the same names FillListView
        /// reads, so an entry saved here is found again on reload. Nothing is written when
        /// xmlconfig or node is null.
        /// </summary>
        private void RenameNodeChild(XmlNode node, string name, string serialno, string loweraddr, string upperaddr, 
            string sapAddr, string ipAddr, string port)
        {
            if (this.xmlconfig != null && node != null)
            {
                XmlNode n = FindNode(node, "name");
                if (n == null)
                {
                    n = xmlconfig.NewNode(node, "name");
                }
                xmlconfig.WriteString(n, name);

                n = FindNode(node, "serialno");
                if (n == null)
                {
                    n = xmlconfig.NewNode(node, "serialno");
                }
                xmlconfig.WriteString(n, serialno);

                n = FindNode(node, "LowerAddr");
                if (n == null)
                {
                    n = xmlconfig.NewNode(node, "LowerAddr");
                }
                xmlconfig.WriteString(n, loweraddr);

                n = FindNode(node, "UpperAddr");
                if (n == null)
                {
                    n = xmlconfig.NewNode(node, "UpperAddr");
                }
                xmlconfig.WriteString(n, upperaddr);

                n = FindNode(node, "SapAddr");
                if (n == null)
                {
                    n = xmlconfig.NewNode(node, "SapAddr");
                }
                xmlconfig.WriteString(n, sapAddr);

                n = FindNode(node, "IpAddr");
                if (n == null)
                {
                    n = xmlconfig.NewNode(node, "IpAddr");
                }
                xmlconfig.WriteString(n, ipAddr);

                n = FindNode(node, "Port");
                if (n == null)
                {
                    n = xmlconfig.NewNode(node, "Port");
                }
                xmlconfig.WriteString(n, port);
            }
        }


        protected override void SetListItem(ListViewItem item)
        {
            if (item == null || item.Tag == null)
            {
                return;
            }

            ListObject temp = (ListObject)item.Tag;
            if (temp.meter == null)
            {
                return;
            }
            MeterClass meter = temp.meter;

            // Sub-items are cleared and re-added in a fixed order: name, serial, lower address,
            // upper address, serial in meter, SAP id, IP, port, which are the positions EditMeter
            // reads back.
            item.SubItems.Clear();
            item.Text = meter.name;
            item.SubItems.Add(meter.serialno);
            item.SubItems.Add(meter.LowerAddr);
            item.SubItems.Add(meter.UpperAddr);
            item.SubItems.Add(meter.SerialInMeter);
            item.SubItems.Add(meter.SapId.ToString());
            item.SubItems.Add(meter.ipAddr);
            item.SubItems.Add(meter.port);
        }

    
        /// <summary>
        /// Nodes without a tag are skipped, and the list is otherwise rebuilt from scratch from the
        /// node's XML children.
        /// </summary>
        protected override void FillListView(TreeNode node)
        {
            if (node.Tag == null)
            {
                return;
            }

            XmlNode xnode = (XmlNode)node.Tag;
            int j = 0;
            string name = "";
            string serialno = "";
            string loweraddr = "";
            string upaddr = "";
            string sapAddr = "";
            string ipAddr = "";
            string port = "";
            listView1.Items.Clear();
            // 找到该节点下的所有仪表节点
            foreach (XmlNode mnode in xnode.ChildNodes)
            {
                if (mnode.Name == "Meter")
                {
                    // Values are reset per meter so a missing child element gives an empty string
                    // instead of the previous meter's value.
                    name = ""; serialno = ""; loweraddr = ""; upaddr = ""; sapAddr = ""; ipAddr = ""; port = "";
                    foreach (XmlNode NodeChild in mnode.ChildNodes)
                    {
                        if (NodeChild.Name == "name")
                            name = NodeChild.InnerText;
                        else if (NodeChild.Name == "serialno")
                            serialno = NodeChild.InnerText;
                        else if (NodeChild.Name == "LowerAddr")
                            loweraddr = NodeChild.InnerText;
                        else if (NodeChild.Name == "UpperAddr")
                            upaddr = NodeChild.InnerText;
                        else if (NodeChild.Name == "SapAddr")
                            sapAddr = NodeChild.InnerText;
                        else if (NodeChild.Name == "IpAddr")
                            ipAddr = NodeChild.InnerText;
                        else if (NodeChild.Name == "Port")
                            port = NodeChild.InnerText;       
                    }

                    MeterClass meter = null;
                    // Only the first entry of MeterConnList is checked, by reference against this
                    // XML node; when it matches, its existing meter object is shown instead of a
                    // fresh one built from the XML.
                    if (MeterConnList != null && MeterConnList.Count > 0
                        && (object)MeterConnList[0].node == (object)mnode)
                    {
                        meter = MeterConnList[0].meter;
                    }
                    else
                    {
                        // A new meter gets its receive and state callbacks routed to this form
                        // before its fields are filled from the XML text.
                        meter = GetMeterClass();
                        meter.onDelegateRec = new DelegateRecv(this.RecvSubFormMessage);
                        meter.onDelegateRecState = new DelegateRecvState(this.RecvSubFormMessageState);
                        meter.name = name;
                        meter.serialno = serialno;
                        meter.LowerAddr = loweraddr;
                        // An empty SAP value becomes 0, and a non-numeric value falls back to 1 as
                        // in the Amber list.
                        int parsedSap;
                        meter.SapId = string.IsNullOrEmpty(sapAddr) ? 0 : (int.TryParse(sapAddr, out parsedSap) ? parsedSap : 1);
                        meter.UpperAddr = upaddr;
                        meter.ipAddr = ipAddr;
                        meter.port = port;
                    }

                    if (meter != null)
                    {
                        NewMeterItem(mnode, meter);
                    }
                    // j counts each Meter element found, whether or not a row was added for it.
                    ++j;

                }
            }

            // The count is passed as text, e.g. three Meter elements show "3".
            this.ShowMeterCount(j.ToString());

            // Images are set once all rows are present.
            SetItemImage();
        }


        #region Component Designer generated code
       

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here; the base form disposes the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

     
        /// <summary>
        /// Sets only the container, font-based scaling and the caption; the list view and menus
        /// used above are declared in the base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Cydelin05MainForm";
        }

        #endregion
    }
}
