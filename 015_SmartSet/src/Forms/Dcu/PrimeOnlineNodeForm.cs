/*
 * Reads a list of PrimeNode records from the device, shows them in the report list view, and
 * highlights meter parameter rows whose logical device name matches a node's serial number.
 * ReadReportList overrides the base hook: it calls dataClass.Get with the inherited dlmsOper, and
 * ShowPrimeNode rebuilds the view, storing each node in its item's Tag. MarkExistEntry reads those
 * Tags back, sorts them by serial number and binary-searches each row's name, colouring the row
 * yellow or white. The report view must be filled before marking can find any match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Dcu
{
    public class PrimeOnlineNodeForm : AchiveManagementForm
    {
        /// <summary>
        /// Only the two-argument constructor creates this; with the parameterless constructor it
        /// stays null and ReadReportList does nothing.
        /// </summary>
        private SmartSet.Forms.ClassTemplate.DataClass dataClass;

        public PrimeOnlineNodeForm()
        {
            InitializeComponent();
        }

        public PrimeOnlineNodeForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();

            // One DataClass with no meter and a fixed object identifier is reused for every read.
            dataClass = new SmartSet.Forms.ClassTemplate.DataClass((MeterClass)null, "000015000DFF");
        }

        protected override void ReadReportList()
        {
            if (dataClass != null)
            {
                // On failure ShowPrimeNode is not called, so rows from an earlier read stay in the
                // view.
                if (dataClass.Get(dlmsOper))
                {
                    // The cast assumes Value holds a List<PrimeNode>; any other type throws
                    // InvalidCastException.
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
            // Clearing comes before the null check, so a null list leaves the view empty.
            lv_ReportList.Items.Clear();

            if (primeNodeList != null)
            {
                foreach (PrimeNode primeNode in primeNodeList)
                {
                    ListViewItem item = new ListViewItem();
                    // The Tag is the only link back to the node; FillListItem and
                    // PopulatePrimeOnlineNodeList cast it back.
                    item.Tag = primeNode;
                    lv_ReportList.Items.Add(item);
                    FillListItem(item);
                }
            }
        }

        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                PrimeNode primeNode = (PrimeNode)item.Tag;
                item.Text = Global.OctetStringToString(primeNode.SerialNumber);
                item.SubItems.Add(primeNode.Eui48);
            }
        }

        protected override void MarkExistEntry()
        {
            foreach (ListViewItem item in lv_MeterParamTable.Items)
            {
                // Rows without a Tag keep whatever colour they had.
                if (item.Tag != null)
                {
                    string logicalDeviceName = ((MeterParamEntry)item.Tag).LogicalDevName;
                    // Each row triggers a fresh rebuild and sort of the node list.
                    if (FindPrimeOnlineNode(logicalDeviceName) > -1)
                    {
                        item.BackColor = System.Drawing.Color.Yellow;
                    }
                    else
                    {
                        item.BackColor = System.Drawing.Color.White;
                    }
                }
            }
        }

        private int ComparePrimeNodeListByLogicalDeviceName(PrimeNode x, PrimeNode y)
        {
            return x.SerialNumber.CompareTo(y.SerialNumber);
        }

        /// <summary>
        /// Binary search over nodes sorted by serial number, returning an index or -1. Example with
        /// 5 nodes: low 0, high 4, mid 2; if node 2 compares lower, low becomes 3 and mid is 3; an
        /// empty list gives high -1 and returns -1 at once.
        /// </summary>
        private int FindPrimeOnlineNode(string logicalDeviceName)
        {
            List<PrimeNode> primeNodeList = PopulatePrimeOnlineNodeList();
            // The search below is only correct because the list is sorted on the same SerialNumber
            // key it compares.
            primeNodeList.Sort(ComparePrimeNodeListByLogicalDeviceName);

            int low = 0;
            int high = primeNodeList.Count - 1;
            while (low <= high)
            {
                int mid = (low + high) / 2;
                int result = primeNodeList[mid].SerialNumber.CompareTo(logicalDeviceName);

                if (result == 0)
                    return mid;
                if (result < 0)
                    low = mid + 1;
                else
                    high = mid - 1;
            }

            return -1;
        }

        private List<PrimeNode> PopulatePrimeOnlineNodeList()
        {
            List<PrimeNode> primeNodeList = new List<PrimeNode>();

            // Every item is cast to PrimeNode, which holds for items added by ShowPrimeNode.
            foreach (ListViewItem item in lv_ReportList.Items)
            {
                PrimeNode primeNode = (PrimeNode)item.Tag;
                primeNodeList.Add(primeNode);
            }

            return primeNodeList;
        }

        #region Windows Form Designer generated code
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
            this.gb_ReportSysList.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_ReportSysList
            // 
            this.gb_ReportSysList.Text = "Prime online nodes";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "EUI_48";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 75;
            // 
            // tabPage1
            // 
            this.tabPage1.Text = "Prime Online Node Information";
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Logical device name";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Width = 63;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 112;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 50;
            // 
            // PrimeOnlineNodeForm
            //
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "PrimeOnlineNodeForm";
            this.gb_ReportSysList.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
