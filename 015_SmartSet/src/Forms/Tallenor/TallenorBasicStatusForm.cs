/*
 * Shows a checkable list of the meter's instantaneous parameter data items and reads the checked
 * ones over DLMS on request. On load the form takes the item set from the meter, puts the Read
 * button where the Set button was, and fills the list. Outside view mode it first refreshes the
 * item set from the meter. Each row's Tag holds its DataItem, which FillListItem uses to draw the
 * row and ReadInstanParamList uses to read it through the shared DLMSOperator.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Tallenor
{
    public class TallenorBasicStatusForm : TabPageForm
    {
        #region Private fields
        /// <summary>
        /// Null when the meter passed in is not this meter type; Load then leaves the list empty
        /// and Read does nothing.
        /// </summary>
        private SmartSet.Forms.Tallenor.ClassLib.TallenorMeterClass meter;
        private SmartSet.Forms.Tallenor.ClassLib.TallenorBasicStatusClass instantParam;
        private DLMSOperator dlmsOperator;
        #endregion
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView lv_DataItems;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.CheckBox cb_SelectAll;
		private System.Windows.Forms.ColumnHeader columnHeader4;

        #region Constructors
        public TallenorBasicStatusForm(): base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The `as` cast gives null for any other meter type. dlmsOperator is kept for the reads,
        /// and meter supplies the item set and the progress callback.
        /// </summary>
        public TallenorBasicStatusForm(DLMSOperator _dlmsOper, MeterClass _meter)
        {
            InitializeComponent();

            this.dlmsOperator = _dlmsOper;
            this.meter = _meter as SmartSet.Forms.Tallenor.ClassLib.TallenorMeterClass;
        }
        #endregion

        #region Form Items Events
        /// <summary>
        /// Copies the box's state onto every row, and the read skips unchecked rows; both start
        /// checked, so they agree at first.
        /// </summary>
        private void cb_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in this.lv_DataItems.Items)
            {
                item.Checked = this.cb_SelectAll.Checked;
            }
        }
        /// <summary>
        /// The Set button is hidden, its place is given to Read, and it is then disposed, so the
        /// form can only read; in view mode Read is hidden as well.
        /// </summary>
        private void TallenorBasicStatusForm_Load(object sender, EventArgs e)
        {
            this.instantParam = (meter != null) ? meter.tallenorInstantParam : null;
            this.btn_Set.Hide();
            this.btn_read.Location = this.btn_Set.Location;
            this.btn_Set.Dispose();
            LoadInstantParamList();
            this.btn_read.Visible = (this.showType == EN_ShowType.ST_View) ? false : true;  
        }
        private void LoadInstantParamList()
        {
            // Clearing also removes the three placeholder rows that InitializeComponent adds.
            this.lv_DataItems.Items.Clear();
            if (this.instantParam == null)
            {
                return;
            }
            if (showType != EN_ShowType.ST_View)
            {
				instantParam.RefreshInstantParamList(this.meter);
            }
			foreach (DataItem dataItem in instantParam.InstantParamList)
			{
				ListViewItem item = new ListViewItem();
				item.Tag = dataItem;
				item.Checked = true;
				// The row is added before it is filled because FillListItem uses item.Index for
				// banding, and Index is -1 until the item is in a ListView.
				this.lv_DataItems.Items.Add(item);
					FillListItem(item);
			}
        }
		/// <summary>
		/// Builds the columns in order: name as the item text, then OBIS, class ID, the shown
		/// result and an empty trailing cell; clearing first lets a refill after a read replace the
		/// old values.
		/// </summary>
		protected void FillListItem(ListViewItem item)
		{
			if (item != null && item.Tag != null)
			{
				DataItem dataItem = (DataItem)item.Tag;
				item.SubItems.Clear();
				item.Text = dataItem.Name;
				item.SubItems.Add(dataItem.OBIS);
				item.SubItems.Add(dataItem.ClassID.ToString());
				// For example, "25 degree" becomes "25 ℃" on the item named Temperature and "25 °"
				// on any other item.
				if (dataItem.Result.Contains("degree"))
				{
					string ret = dataItem.Result;
					if (dataItem.Name == "Temperature")
					{
						ret = ret.Replace("degree", "℃");
					}
					else
					{
						ret = ret.Replace("degree", "°");
					}

					item.SubItems.Add(ret);
				}
				else
					item.SubItems.Add(dataItem.Result);
				item.SubItems.Add("");
				// Rows 0, 2, 4 and so on get a light yellow background; odd rows keep the default.
				if (item.Index % 2 == 0)
				{
					item.BackColor = Color.LightYellow;
				}
			}
		}
        /// <summary>
        /// Nothing happens without a meter. An exception stops the remaining reads and shows as an
        /// error status, and finally always calls Global.End and resets progress to 0.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (this.meter != null)
            {
                this.meter.onDelegateProgress = this.onDelegateProgress;
                Global.Start((Button)sender, this);
                ShowStatusText(Const.S_Reading + this.tabPage1.Text.ToLower());
                try
                {
                    onDelegateProgress(50);
                    ReadInstanParamList();
                    ShowStatusText(Const.S_Finish);
                }
                catch (Exception err)
                {
                    ShowStatusText(err.Message, en_state.en_error);
                }
                finally
                {
                    Global.End((Button)sender, this);
                    UpdateProgress(0);
                }
            }
        }
        /// <summary>
        /// Reads rows in display order and redraws each one as soon as it is read, so rows read
        /// before a failure keep their new values.
        /// </summary>
        private void ReadInstanParamList()
        {
            foreach (ListViewItem item in this.lv_DataItems.Items)
            {
                if (item.Checked && item.Tag != null)
                {
                    ((DataItem)item.Tag).Read(this.dlmsOperator, true);
                    this.FillListItem(item);
                }
            }
        }
        #endregion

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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "11",
            "22",
            "33"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
            this.lv_DataItems = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.cb_SelectAll = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cb_SelectAll);
            this.panel1.Controls.SetChildIndex(this.cb_SelectAll, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.lv_DataItems);
            this.tabPage1.Text = "Instantaneous Parameters";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lv_DataItems
            // 
            this.lv_DataItems.CheckBoxes = true;
            this.lv_DataItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_DataItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_DataItems.GridLines = true;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            this.lv_DataItems.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lv_DataItems.Location = new System.Drawing.Point(3, 3);
            this.lv_DataItems.Name = "lv_DataItems";
            this.lv_DataItems.Size = new System.Drawing.Size(636, 484);
            this.lv_DataItems.TabIndex = 0;
            this.lv_DataItems.UseCompatibleStateImageBehavior = false;
            this.lv_DataItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 244;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "OBIS Code";
            this.columnHeader2.Width = 161;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Class ID";
            this.columnHeader3.Width = 87;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value";
            this.columnHeader4.Width = 125;
            // 
            // cb_SelectAll
            // 
            this.cb_SelectAll.AutoSize = true;
            this.cb_SelectAll.Checked = true;
            this.cb_SelectAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cb_SelectAll.Location = new System.Drawing.Point(13, 7);
            this.cb_SelectAll.Name = "cb_SelectAll";
            this.cb_SelectAll.Size = new System.Drawing.Size(79, 20);
            this.cb_SelectAll.TabIndex = 3;
            this.cb_SelectAll.Text = "CheckAll";
            this.cb_SelectAll.UseVisualStyleBackColor = true;
            this.cb_SelectAll.CheckedChanged += new System.EventHandler(this.cb_SelectAll_CheckedChanged);
            // 
            // TallenorBasicStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TallenorBasicStatusForm";
            this.Text = "TallenorBasicStatus";
            this.Load += new System.EventHandler(this.TallenorBasicStatusForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
