/*
 * Shows a meter's electric energy registers in tabs and reads their current values over a DLMS
 * connection on demand. The constructor takes the energy register lists from the meter object. On
 * load, the designer's placeholder tab is dropped and one tab with a checkable ListView is built
 * for each non-empty list. Each row keeps its DataItem in Tag, so reading and redrawing work
 * straight from the row. The read button reads only the checked rows of the selected tab, and the
 * select-all box sets the checks of that tab's rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using BLL;
using SmartSet;
using SmartSet.Forms.Read;
using SmartSet.Forms.Tallenor.ClassLib;

namespace SmartSet.Forms.Tallenor
{
    public class TallenorElectricEnergyForm : TabPageForm
    {
        /// <summary>
        /// Supplies the register lists that become tabs; if it is null, LoadControl adds no tabs.
        /// </summary>
        public TallenorElectricEnergyClass electricEnergy;
        private DLMSOperator dlmsOperator;
        private IContainer components;
        private CheckBox ck_SelectAll;


        public TallenorElectricEnergyForm(DLMSOperator _dlmsOper, MeterClass _meter)
        {
            InitializeComponent();
            // The meter must be a TallenorMeterClass; any other type makes the cast yield null and
            // this line throws.
            this.electricEnergy = (_meter as TallenorMeterClass).tallenorElectricEnergy;
            this.dlmsOperator = _dlmsOper;
        }

        private void tabPage1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Setup is skipped in the designer. The read button takes the set button's place, and it
        /// is hidden when the form is opened in view-only mode.
        /// </summary>
        private void TallenorElectricEnergyForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.LoadControl();
                this.btn_Set.Hide();
                // Location is copied before btn_Set is disposed on the next line, so this order
                // must stay.
                this.btn_read.Location = btn_Set.Location;
                this.btn_Set.Dispose();
                this.btn_read.Visible = !(this.showType == EN_ShowType.ST_View);
            }
        }

        private void LoadControl()
        {
            // The designer's placeholder tab is removed so that only tabs backed by data remain.
            this.tabPage1.Hide();
            this.tabPage1.Dispose();
            if (this.electricEnergy != null)
            {
                // A list becomes a tab only if it is non-null and has items, and the order of
                // these checks fixes the tab order. If only Import Active and Q1 have items,
                // exactly those two tabs appear, in that order.
                if (this.electricEnergy.CumulativeEnergyList != null && this.electricEnergy.CumulativeEnergyList.Count > 0)
                {
                    this.LoadTabPage("Cumulative Active", this.electricEnergy.CumulativeEnergyList);
                }
                if (this.electricEnergy.ImportActiveEnergyList != null && this.electricEnergy.ImportActiveEnergyList.Count > 0)
                {
                    this.LoadTabPage("Import Active", this.electricEnergy.ImportActiveEnergyList);
                }
                if (this.electricEnergy.ExportActiveEnergyList != null && this.electricEnergy.ExportActiveEnergyList.Count > 0)
                {
                    this.LoadTabPage("Export Active",this.electricEnergy.ExportActiveEnergyList);
                }
                if (this.electricEnergy.ImportReactiveEnergyList != null && this.electricEnergy.ImportReactiveEnergyList.Count > 0)
                {
                    this.LoadTabPage("Import Reactive", this.electricEnergy.ImportReactiveEnergyList);
                }
                if (this.electricEnergy.ExportReactiveEnergyList != null && this.electricEnergy.ExportReactiveEnergyList.Count > 0)
                {
                    this.LoadTabPage("Export Reactive", this.electricEnergy.ExportReactiveEnergyList);
                }
                if (this.electricEnergy.ReactiveEnergyQ1List != null && this.electricEnergy.ReactiveEnergyQ1List.Count > 0)
                {
                    this.LoadTabPage("Reavtive Q1", this.electricEnergy.ReactiveEnergyQ1List);
                }
                if (this.electricEnergy.ReactiveEnergyQ2List != null && this.electricEnergy.ReactiveEnergyQ2List.Count > 0)
                {
                    this.LoadTabPage("Reavtive Q2", this.electricEnergy.ReactiveEnergyQ2List);
                }
                if (this.electricEnergy.ReactiveEnergyQ3List != null && this.electricEnergy.ReactiveEnergyQ3List.Count > 0)
                {
                    this.LoadTabPage("Reavtive Q3", this.electricEnergy.ReactiveEnergyQ3List);
                }
                if (this.electricEnergy.ReactiveEnergyQ4List != null && this.electricEnergy.ReactiveEnergyQ4List.Count > 0)
                {
                    this.LoadTabPage("Reavtive Q4", this.electricEnergy.ReactiveEnergyQ4List);
                }
            }

        }

        /// <summary>
        /// The ListView is named "lv" plus the trimmed heading, so "Import Active" gives "lvImport
        /// Active", because Trim only strips the ends. Every row starts checked, matching the
        /// select-all box's initial checked state.
        /// </summary>
        private void LoadTabPage(string head, List<DataItem> list)
        {
            ListView lv = new ListView();
            lv.GridLines = true;
            lv.View = View.Details;
            lv.CheckBoxes = true;
            lv.Name = "lv" + head.Trim();
            lv.Columns.Add("Name", 300);
            lv.Columns.Add("OBIS Code", 150);
            lv.Columns.Add("Value", 200);

            foreach (DataItem item in list)
            {
                ListViewItem li = new ListViewItem();
                li.Tag = item;
                li.Checked = true;
                // The row is added before it is filled so that its Index is valid for the striping
                // in FillListView.
                lv.Items.Add(li);
                this.FillListView(li);
            }

            TabPage tp = new TabPage();
            tp.Text = head;
            // The ListView is the tab's only control, which ReadElectricData and the select-all
            // handler rely on when they take Controls[0].
            lv.Parent = tp;
            lv.Dock = DockStyle.Fill;

            this.tabControl1.TabPages.Add(tp);
        }


        private void FillListView(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                DataItem data = (DataItem)item.Tag;
                // Clearing SubItems also resets the first cell, so Text is set again right after.
                // The empty fourth cell pads a column the ListView does not define.
                item.SubItems.Clear();
                item.Text = data.Name;
                item.SubItems.Add(data.OBIS);
                item.SubItems.Add(data.Result);
                item.SubItems.Add("");

                // Rows with an even index, such as 0 and 2, are shaded; odd rows keep their
                // current colour.
                if (item.Index % 2 == 0)
                    item.BackColor = Color.LightYellow;
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.End sits in finally so it runs even when a read throws. A thrown error is
            // shown as an error status rather than passed on.
            Global.Start((Button)sender, this);
            try
            {
                this.ReadElectricData();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message,en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        private void ReadElectricData()
        {
            ListView lv = this.tabControl1.SelectedTab.Controls[0] as ListView;
            ShowStatusText(Const.S_Reading + " " + this.tabControl1.SelectedTab.Text);
            // Checked rows are read in display order. An exception from one item stops the loop,
            // so later rows keep their old values.
            foreach (ListViewItem item in lv.Items)
            {
                if (item.Checked && item.Tag != null)
                {
                    ((DataItem)item.Tag).Read(this.dlmsOperator, true);
                    this.FillListView(item);
                }
            }
            // This success message is reached only if no read threw.
            ShowStatusText(Const.S_Read + this.tabControl1.SelectedTab.Text + " " + Const.S_Succ);
        }

        /// <summary>
        /// Only the selected tab's rows change, and other tabs keep their checks. Nothing happens
        /// when no tab is selected.
        /// </summary>
        private void ck_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == null)
            {
                return;
            }
            foreach (ListViewItem item in (this.tabControl1.SelectedTab.Controls[0] as ListView).Items)
            {
                item.Checked = this.ck_SelectAll.Checked;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ck_SelectAll = new CheckBox();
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
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.Transparent;
            this.tabPage1.Text = "Cumulative Active";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new EventHandler(this.tabPage1_Click);
            // 
            // ck_SelectAll
            // 
            this.ck_SelectAll.AutoSize = true;
            this.ck_SelectAll.Checked = true;
            this.ck_SelectAll.CheckState = CheckState.Checked;
            this.ck_SelectAll.Location = new Point(12, 14);
            this.ck_SelectAll.Name = "ck_SelectAll";
            this.ck_SelectAll.Size = new Size(79, 20);
            this.ck_SelectAll.TabIndex = 3;
            this.ck_SelectAll.Text = "CheckAll";
            this.ck_SelectAll.UseVisualStyleBackColor = true;
            this.ck_SelectAll.CheckedChanged += new EventHandler(this.ck_SelectAll_CheckedChanged);
            // 
            // TallenorElectricEnergyForm
            // 
            this.ClientSize = new Size(650, 565);
            this.Name = "TallenorElectricEnergyForm";
            this.Load += new EventHandler(this.TallenorElectricEnergyForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
