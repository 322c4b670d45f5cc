/*
 * Shows a meter's demand-energy data items in tabbed, checkable list views and reads them over the
 * DLMS connection on request. On load, the inherited placeholder tab and set button are removed,
 * and one tab is built for each non-empty list taken from the meter passed to the constructor.
 * Each row keeps its data item in Tag, and FillListView redraws the row from that item. Reading
 * and select-all act only on the selected tab.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using BLL;

using Utils;
using SmartSet.Forms.Tallenor.ClassLib;

namespace SmartSet.Forms.Tallenor {
    public class TallenorDemandEnergyForm : SmartSet.Forms.Read.TabPageForm {

        private CheckBox ck_SelectAll;
        /// <summary>
        /// Source of both item lists; when null, no tabs are built.
        /// </summary>
        private TallenorDemandEnergyClass demandEnergy = null;
        private BLL.DLMSOperator dlmsOperator;

        public TallenorDemandEnergyForm(BLL.DLMSOperator _dlmsOper, MeterClass _meter) {
            InitializeComponent();
            dlmsOperator = _dlmsOper;
            // Assumes the meter is a TallenorMeterClass; any other meter type makes the cast null and
            // the constructor throws.
            demandEnergy = ((_meter as TallenorMeterClass).tallenorDemandEnergy);

        }

        /// <summary>
        /// The read button takes the set button's location, so that location must be copied before
        /// the set button is disposed.
        /// </summary>
        private void TallenorDemandEnergyForm_Load(object sender, EventArgs e) {
            LoadControl();
            btn_Set.Hide();
            btn_read.Location = btn_Set.Location;
            btn_Set.Dispose();
        }


        /// <summary>
        /// The finally block makes Global.End run even when a read throws; the exception message
        /// goes to the status bar.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e) {
            Global.Start((Button)sender, this);
            try {
                ReadDemandEnergy();
            }
            catch (Exception ec) {
                ShowStatusText(ec.Message, en_state.en_error);
            }
            finally {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Only rows that are checked and carry a data item are read, and each row is updated right
        /// after its read. A failing read throws out of the loop, so later rows stay unread and no
        /// success message is shown.
        /// </summary>
        private void ReadDemandEnergy() {
            ListView lv = tabControl1.SelectedTab.Controls[0] as ListView;
            ShowStatusText(Const.S_Reading + " " + tabControl1.SelectedTab.Text);
            foreach (ListViewItem item in lv.Items) {
                if (item.Checked && item.Tag != null) {
                    ((Read.DataItem)item.Tag).Read(dlmsOperator, true);
                    FillListView(item);
                }
            }
            ShowStatusText(Const.S_Read + tabControl1.SelectedTab.Text + " " + Const.S_Succ);

        }

        /// <summary>
        /// Rows on other tabs keep their check state.
        /// </summary>
        private void ck_SelectAll_CheckedChanged(object sender, EventArgs e) {
            if (tabControl1.SelectedTab == null) {
                return;
            }
            foreach (ListViewItem item in (tabControl1.SelectedTab.Controls[0] as ListView).Items) {
                item.Checked = ck_SelectAll.Checked;
            }
        }

        #region 

        /// <summary>
        /// The inherited first tab is disposed so that only the generated tabs appear; a null or
        /// empty list gets no tab.
        /// </summary>
        private void LoadControl() {
            tabPage1.Hide();
            tabPage1.Dispose();
            if (demandEnergy != null) {
                if (demandEnergy.maxDemandlist != null && demandEnergy.maxDemandlist.Count > 0) {
                    LoadTabPage("Max Demand", demandEnergy.maxDemandlist);
                }
                if (demandEnergy.cumulativeMaxDemandList != null && demandEnergy.cumulativeMaxDemandList.Count > 0) {
                    LoadTabPage("Cumulative Max Demand", demandEnergy.cumulativeMaxDemandList);
                }
            }
        }

        private void LoadTabPage(String head, List<Read.DataItem> list) {
            ListView view = new ListView();
            view.GridLines = true;
            view.View = System.Windows.Forms.View.Details;
            view.CheckBoxes = true;
            // For example, the heading "Max Demand" gives the name "lvMax Demand".
            view.Name = "lv" + head.Trim();
            view.Columns.Add("Name", 300);
            view.Columns.Add("OBIS Code", 150);
            view.Columns.Add("Value", 200);
            foreach (Read.DataItem item in list) {
                ListViewItem li = new ListViewItem();
                li.Tag = item;
                // New rows start checked, matching the select-all box's initial state.
                li.Checked = true;
                view.Items.Add(li);
                // The row is filled only after Add, because Index is -1 until the row is in the
                // view and the striping depends on it.
                FillListView(li);
            }
            TabPage tabPage = new TabPage();
            tabPage.Text = head;
            view.Parent = tabPage;
            view.Dock = DockStyle.Fill;
            tabControl1.TabPages.Add(tabPage);
        }

        private void FillListView(ListViewItem item) {
            if (item != null && item.Tag != null) {
                SmartSet.Forms.Read.DataItem mdi = (SmartSet.Forms.Read.DataItem)item.Tag;
                item.SubItems.Clear();
                item.Text = mdi.Name;
                item.SubItems.Add(mdi.OBIS);
                // Results of items whose Attribute is 5 go through Global.OctetStringToString
                // before display; other results are shown as they are.
                if (mdi.Attribute == 5) {
                    item.SubItems.Add(Global.OctetStringToString(mdi.Result));
                }
                else {
                    item.SubItems.Add(mdi.Result);
                }
                item.SubItems.Add("");
                // Rows 0, 2, 4 and so on get a light yellow background, which stripes the list.
                if (item.Index % 2 == 0) {
                    item.BackColor = Color.LightYellow;
                }
            }
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.ck_SelectAll = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ck_SelectAll);
            this.panel1.Controls.SetChildIndex(this.ck_SelectAll, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // ck_SelectAll
            // 
            this.ck_SelectAll.AutoSize = true;
            this.ck_SelectAll.Checked = true;
            this.ck_SelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_SelectAll.Location = new System.Drawing.Point(12, 6);
            this.ck_SelectAll.Name = "ck_SelectAll";
            this.ck_SelectAll.Size = new System.Drawing.Size(79, 20);
            this.ck_SelectAll.TabIndex = 3;
            this.ck_SelectAll.Text = "CheckAll";
            this.ck_SelectAll.UseVisualStyleBackColor = true;
            this.ck_SelectAll.CheckedChanged += new System.EventHandler(this.ck_SelectAll_CheckedChanged);
            // 
            // TallenorDemandEnergyForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TallenorDemandEnergyForm";
            this.Load += new System.EventHandler(this.TallenorDemandEnergyForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
