/*
 * Tab page that reads the PrimeNode list on demand and shows every node field in a seven-column
 * list view. btn_read_Click brackets the read with Global.Start and Global.End and sends
 * exceptions to the status text. ReadPrimeOnlineNodeInfo calls dataClass.Get with the operator
 * stored by the constructor, then ShowPrimeNode clears and refills the view, and FillListItem
 * writes one subitem per column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Dcu
{
    public class PrimeOnlineNodeInfoForm : SmartSet.Forms.Read.TabPageForm
    {
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Null when the parameterless constructor is used, which makes a read a silent no-op.
        /// </summary>
        private SmartSet.Forms.ClassTemplate.DataClass dataClass;
        private System.Windows.Forms.ListView lv_PrimeOneNode;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        #region Windows Form Designer generated code

        public PrimeOnlineNodeInfoForm()
        {
            this.InitializeComponent();
        }

        public PrimeOnlineNodeInfoForm(DLMSOperator dlms)
        {
            this.InitializeComponent();
            // Stored here because this form's base does not receive the operator.
            dlmsOper = dlms;

            dataClass = new SmartSet.Forms.ClassTemplate.DataClass((MeterClass)null, "000015000DFF");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.lv_PrimeOneNode = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(406, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lv_PrimeOneNode);
            this.tabPage1.Text = "Prime Online Node Information";
            // 
            // lv_PrimeOneNode
            // 
            this.lv_PrimeOneNode.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lv_PrimeOneNode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_PrimeOneNode.GridLines = true;
            this.lv_PrimeOneNode.Location = new System.Drawing.Point(3, 3);
            this.lv_PrimeOneNode.Name = "lv_PrimeOneNode";
            this.lv_PrimeOneNode.Size = new System.Drawing.Size(636, 484);
            this.lv_PrimeOneNode.TabIndex = 0;
            this.lv_PrimeOneNode.UseCompatibleStateImageBehavior = false;
            this.lv_PrimeOneNode.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "EUI-48";
            this.columnHeader1.Width = 161;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "SID";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "LNID";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Level";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "LSID";
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Addr_432";
            this.columnHeader6.Width = 83;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Serial number";
            this.columnHeader7.Width = 138;
            // 
            // PrimeOnlineNodeInfoForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "PrimeOnlineNodeInfoForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void btn_read_Click(object sender, EventArgs e)
        {
            // The finally block guarantees Global.End runs for this Start even when the read
            // throws.
            Global.Start((Button)sender, this);
            try
            {
                ReadPrimeOnlineNodeInfo();
            }
            catch (Exception exp)
            {
                // Exceptions are shown as status text rather than propagated; a Get that returns
                // false without throwing reports through ReadPrimeOnlineNodeInfo instead.
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadPrimeOnlineNodeInfo()
        {
            if (dataClass != null)
            {
                // A failed read leaves the previous rows in place.
                if (dataClass.Get(dlmsOper))
                {
                    List<PrimeNode> primeNodeList = (List<PrimeNode>)dataClass.Value;
                    ShowPrimeNode(primeNodeList);
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        private void ShowPrimeNode(List<PrimeNode> primeNodeList)
        {
            // Cleared before the null check, so a null list empties the view.
            lv_PrimeOneNode.Items.Clear();

            if (primeNodeList != null)
            {
                foreach (PrimeNode primeNode in primeNodeList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = primeNode;
                    lv_PrimeOneNode.Items.Add(item);
                    FillListItem(item);
                }
            }
        }

        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                PrimeNode primeNode = (PrimeNode)item.Tag;
                // Subitems are added in the designer's column order: EUI-48, SID, LNID, Level,
                // LSID, Addr_432, Serial number; reordering columns means reordering these lines.
                item.Text = primeNode.Eui48;
                item.SubItems.Add(primeNode.Sid.ToString());
                item.SubItems.Add(primeNode.Lnid.ToString());
                item.SubItems.Add(primeNode.Level.ToString());
                item.SubItems.Add(primeNode.Lsid.ToString());
                item.SubItems.Add(primeNode.Addr432.ToString());
                // The serial number goes through Global.OctetStringToString, as in
                // PrimeOnlineNodeForm.
                item.SubItems.Add(Global.OctetStringToString(primeNode.SerialNumber));
            }
        }
    }
}
